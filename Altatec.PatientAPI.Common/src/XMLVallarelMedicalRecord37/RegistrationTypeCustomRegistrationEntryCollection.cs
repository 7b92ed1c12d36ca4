namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System;
    using Altatec.MessageFramework.Xml;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Defines a RegistrationTypeCustomRegistrationEntry of type collection, with the base items being of type RegistrationTypeCustomRegistrationEntry.
    /// </summary>
    [System.Serializable()]
    public class RegistrationTypeCustomRegistrationEntryCollection : EmfXmlBaseCollection, IEnumerable<RegistrationTypeCustomRegistrationEntry>, IEmfComplexList
    {
        /// <summary>
        /// a collection container of type RegistrationTypeCustomRegistrationEntry
        /// </summary>
        /// <param name="index">index value</param>
        /// <returns>a value of type RegistrationTypeCustomRegistrationEntry</returns>
        public virtual RegistrationTypeCustomRegistrationEntry this[int index]
        {
            get
            {
                // The cast throws if the stored element is not a
                // RegistrationTypeCustomRegistrationEntry. An index outside 0 to Count-1 is passed
                // on to List without a check here.
                return ((RegistrationTypeCustomRegistrationEntry)(this.List[index]));
            }
            set
            {
                 // Assigning through List does not run AddToListAndApplyFilters, so a replaced
                 // element escapes the filters that Add applies.
                 this.List[index] =  value;
            }
        }
        
        /// <summary>
        /// convert an instance of RegistrationTypeCustomRegistrationEntryCollection to an array of RegistrationTypeCustomRegistrationEntrys
        /// </summary>
        /// <param name="RegistrationTypeCustomRegistrationEntryCollection">collection to convert</param>
        /// <returns>array of RegistrationTypeCustomRegistrationEntry</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationTypeCustomRegistrationEntry[] ToArray(RegistrationTypeCustomRegistrationEntryCollection RegistrationTypeCustomRegistrationEntryCollection)
        {
            // A null collection gives null, not an empty array. FromArray turns null into an empty
            // collection, so converting null there and back yields an empty array.
            if (RegistrationTypeCustomRegistrationEntryCollection == null)
                return null;
            // The element type here must match _GetArrayType. A stored element of any other type
            // makes this conversion throw.
            return ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationTypeCustomRegistrationEntry[])(RegistrationTypeCustomRegistrationEntryCollection.InnerList.ToArray(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationTypeCustomRegistrationEntry))));
        }
        
        /// <summary>
        /// convert an array of RegistrationTypeCustomRegistrationEntrys to an instance of RegistrationTypeCustomRegistrationEntryCollection
        /// </summary>
        /// <param name="Array">array of RegistrationTypeCustomRegistrationEntrys</param>
        /// <returns>an instance of RegistrationTypeCustomRegistrationEntryCollection</returns>
        public static RegistrationTypeCustomRegistrationEntryCollection FromArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationTypeCustomRegistrationEntry[] Array)
        {
            // The result is created with no parent object.
            RegistrationTypeCustomRegistrationEntryCollection rt = new RegistrationTypeCustomRegistrationEntryCollection();
            // A null array is not an error and gives an empty collection.
            if (Array == null)
                return rt;
            // Every element is added through Add, so AddToListAndApplyFilters runs for each,
            // unlike AddRange. GetLength(0) is the length of this one-dimensional array.
            for (int i = 0; i < Array.GetLength(0); i++)
            {
                rt.Add(((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationTypeCustomRegistrationEntry)(Array[i])));
            }
            return rt;
        }
        
        /// <summary>
        /// Add method for the collection
        /// </summary>
        /// <param name="RegistrationTypeCustomRegistrationEntry">element of type RegistrationTypeCustomRegistrationEntry for the collection</param>
        public virtual int Add(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            // This is the only add path that runs AddToListAndApplyFilters. Add(), AddRange,
            // Insert and the indexer setter all go through List directly.
            return (AddToListAndApplyFilters(RegistrationTypeCustomRegistrationEntry));
        }
        
        /// <summary>
        /// Add a new empty RegistrationTypeCustomRegistrationEntry object to the collection.
        /// </summary>
        /// <returns>A reference to the new object.</returns>
        public virtual RegistrationTypeCustomRegistrationEntry Add()
        {
            // The new entry receives this collection as its parent before it is appended, so it
            // starts empty but already linked.
            RegistrationTypeCustomRegistrationEntry newRegistrationTypeCustomRegistrationEntry = new RegistrationTypeCustomRegistrationEntry(this);
            this.List.Add(newRegistrationTypeCustomRegistrationEntry);
            return newRegistrationTypeCustomRegistrationEntry;
        }
        
        /// <summary>
        /// add a range of elements of type RegistrationTypeCustomRegistrationEntry to the collection
        /// </summary>
        /// <param name="RegistrationTypeCustomRegistrationEntryCollection"> collection of elements of type RegistrationTypeCustomRegistrationEntryCollection for the collection</param>
        public virtual void AddRange(RegistrationTypeCustomRegistrationEntryCollection RegistrationTypeCustomRegistrationEntryCollection)
        {
            // A null argument throws here. This calls the generic enumerator declared in this
            // class, which walks the source's InnerList. Passing this collection to itself
            // therefore adds to the list being walked.
            System.Collections.IEnumerator myEnumerator = RegistrationTypeCustomRegistrationEntryCollection.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                RegistrationTypeCustomRegistrationEntry item = ((RegistrationTypeCustomRegistrationEntry)(myEnumerator.Current));
                // Entries keep source order and are appended without the filters that
                // Add(RegistrationTypeCustomRegistrationEntry) applies.
                this.List.Add(item);
            }
        }
        
        /// <summary>
        /// checks if item exists in collection
        /// </summary>
        /// <param name="RegistrationTypeCustomRegistrationEntry">a RegistrationTypeCustomRegistrationEntry</param>
        /// <returns>a boolean true/false value</returns>
        public virtual bool Contains(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            return (this.List.Contains(RegistrationTypeCustomRegistrationEntry));
        }
        
        /// <summary>
        /// removes item from collection
        /// </summary>
        /// <param name="RegistrationTypeCustomRegistrationEntry">a RegistrationTypeCustomRegistrationEntry</param>
        public virtual void Remove(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            // Only the first matching entry is removed.
            this.List.Remove(RegistrationTypeCustomRegistrationEntry);
        }
        
        /// <summary>
        /// Inserts a new element of type RegistrationTypeCustomRegistrationEntry to the specified position
        /// </summary>
        /// <param name="index">specified position</param>
        /// <param name="RegistrationTypeCustomRegistrationEntry">element of type RegistrationTypeCustomRegistrationEntry to be inserted</param>
        public virtual void Insert(int index, RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            // Index may equal Count, which appends at the end. The filters that Add applies are
            // skipped.
            this.List.Insert(index, RegistrationTypeCustomRegistrationEntry);
        }
        
        /// <summary>
        /// returns the index value of the RegistrationTypeCustomRegistrationEntry in collection
        /// </summary>
        /// <param name="RegistrationTypeCustomRegistrationEntry">a RegistrationTypeCustomRegistrationEntry to find index value for</param>
        /// <returns>index value of the RegistrationTypeCustomRegistrationEntry</returns>
        public virtual int IndexOf(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            // Returns -1 when the entry is not in the collection.
            return this.List.IndexOf(RegistrationTypeCustomRegistrationEntry);
        }
        
        /// <summary>
        /// gets the generic collection enumerator
        /// </summary>
        /// <returns>The generic enumerator for this collection.</returns>
        public new virtual System.Collections.Generic.IEnumerator<RegistrationTypeCustomRegistrationEntry> GetEnumerator()
        {
            // Nothing runs until the first MoveNext. A null element is yielded as null; an element
            // of another type makes the loop cast throw.
            foreach (RegistrationTypeCustomRegistrationEntry data in this.InnerList)
            {
                yield return data;
            }
        }
        #region Constructors
        /// <summary>
        /// Associate this collection with a parent object.
        /// </summary>
        /// <param name="parentObj">The object this collection is a member of.</param>
        public RegistrationTypeCustomRegistrationEntryCollection(IEmfXML parentObj)
            : base(parentObj)
        {
        }

        /// <summary>
        /// create a new collection with no parent object
        /// </summary>
        public RegistrationTypeCustomRegistrationEntryCollection()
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
            // Code that only knows IEmfComplexList appends through this. It follows the same path
            // as Add(), so no filters run.
            return Add();
        }

        /// <summary>
        /// this method returns the type of the generic object
        /// </summary>
        /// <returns>a type which is the generic type</returns>
        public override Type _GetArrayType()
        {
            // Must name the same element type that the indexer and ToArray use.
            return typeof(RegistrationTypeCustomRegistrationEntry);
        }
        #endregion
        
        /// <summary>
        /// Last item in the list. This is a shortcut for list[list.count-1]
        /// </summary>
        [XmlIgnore]
        public RegistrationTypeCustomRegistrationEntry LastInList
        {
            get
            {
                // On an empty collection this asks for index -1, so callers must check Count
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
                // The runtime type is passed so a derived collection is written as itself.
                return EmfXMLSerializer.ToXml((IEmfXML)this, this.GetType());;
            }
        }
        
        /// <summary>
        /// load an instance of RegistrationTypeCustomRegistrationEntryCollection from the supplied string
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <returns>an instance of RegistrationTypeCustomRegistrationEntryCollection</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationTypeCustomRegistrationEntryCollection FromXml(string Xml)
        {
            // The cast fails if the serializer returns another type, and a null result makes the
            // next line throw.
            RegistrationTypeCustomRegistrationEntryCollection eXmlObj = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationTypeCustomRegistrationEntryCollection)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationTypeCustomRegistrationEntryCollection))));
            // Null is passed because the loaded collection is not a member of any parent object.
            eXmlObj._DeserializeFixParents(null);
            return eXmlObj;
        }
        
        /// <summary>
        /// load an instance of RegistrationTypeCustomRegistrationEntryCollection from the supplied string
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <param name="xmlOptions">xml option settings</param>
        /// <returns>an instance of RegistrationTypeCustomRegistrationEntryCollection</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationTypeCustomRegistrationEntryCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // The options are not given to the serializer, so parsing is the same as in
            // FromXml(string).
            RegistrationTypeCustomRegistrationEntryCollection eXmlObj = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationTypeCustomRegistrationEntryCollection)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationTypeCustomRegistrationEntryCollection))));
            // Set before _DeserializeFixParents so the options are already on the collection when
            // it runs.
            eXmlObj._AltatecOpts = xmlOptions;
            eXmlObj._DeserializeFixParents(null);
            return eXmlObj;
        }
        
        /// <summary>
        /// legacy Xml is not supported for RegistrationTypeCustomRegistrationEntryCollection
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <param name="xmlOptions">xml option settings</param>
        /// <returns>always null</returns>
        public static RegistrationTypeCustomRegistrationEntryCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // Both arguments are ignored and null is always returned, so callers must handle null.
            return null;
        }
        
        /// <summary>
        /// legacy Xml is not supported for RegistrationTypeCustomRegistrationEntryCollection
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <returns>always null</returns>
        public static RegistrationTypeCustomRegistrationEntryCollection FromLegacyXml(string Xml)
        {
            // The argument is ignored; the result is always null.
            return null;
        }
    }
}
