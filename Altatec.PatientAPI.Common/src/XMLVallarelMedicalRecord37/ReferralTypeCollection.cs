namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System;
    using Altatec.MessageFramework.Xml;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Defines a ReferralType of type collection, with the base items being of type ReferralType.
    /// </summary>
    [System.Serializable()]
    public class ReferralTypeCollection : EmfXmlBaseCollection, IEnumerable<ReferralType>, IEmfComplexList
    {
        /// <summary>
        /// a collection container of type ReferralType
        /// </summary>
        /// <param name="index">index value</param>
        /// <returns>a value of type ReferralType</returns>
        public virtual ReferralType this[int index]
        {
            get
            {
                // Throws if the stored element is not a ReferralType. The index goes to List
                // without a range check.
                return ((ReferralType)(this.List[index]));
            }
            set
            {
                 // This setter bypasses AddToListAndApplyFilters.
                 this.List[index] =  value;
            }
        }
        
        /// <summary>
        /// convert an instance of ReferralTypeCollection to an array of ReferralTypes
        /// </summary>
        /// <param name="ReferralTypeCollection">collection to convert</param>
        /// <returns>array of ReferralType</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ReferralType[] ToArray(ReferralTypeCollection ReferralTypeCollection)
        {
            // A null collection gives null rather than an empty array, while FromArray maps null
            // to an empty collection.
            if (ReferralTypeCollection == null)
                return null;
            // Uses the same element type as _GetArrayType; any other element type makes this
            // conversion throw.
            return ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ReferralType[])(ReferralTypeCollection.InnerList.ToArray(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ReferralType))));
        }
        
        /// <summary>
        /// convert an array of ReferralTypes to an instance of ReferralTypeCollection
        /// </summary>
        /// <param name="Array">array of ReferralTypes</param>
        /// <returns>an instance of ReferralTypeCollection</returns>
        public static ReferralTypeCollection FromArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ReferralType[] Array)
        {
            // Created with no parent object.
            ReferralTypeCollection rt = new ReferralTypeCollection();
            // A null array yields an empty collection.
            if (Array == null)
                return rt;
            // Each item goes through Add, so AddToListAndApplyFilters runs for every one.
            // GetLength(0) is the array length.
            for (int i = 0; i < Array.GetLength(0); i++)
            {
                rt.Add(((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ReferralType)(Array[i])));
            }
            return rt;
        }
        
        /// <summary>
        /// Add method for the collection
        /// </summary>
        /// <param name="ReferralType">element of type ReferralType for the collection</param>
        public virtual int Add(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ReferralType ReferralType)
        {
            // The only add path with filters; Add(), AddRange and Insert write to List directly.
            return (AddToListAndApplyFilters(ReferralType));
        }
        
        /// <summary>
        /// Add a new empty ReferralType object to the collection.
        /// </summary>
        /// <returns>A reference to the new object.</returns>
        public virtual ReferralType Add()
        {
            // This collection is passed as the new element's parent, so the element is linked
            // before it is appended.
            ReferralType newReferralType = new ReferralType(this);
            this.List.Add(newReferralType);
            return newReferralType;
        }
        
        /// <summary>
        /// add a range of elements of type ReferralType to the collection
        /// </summary>
        /// <param name="ReferralTypeCollection"> collection of elements of type ReferralTypeCollection for the collection</param>
        public virtual void AddRange(ReferralTypeCollection ReferralTypeCollection)
        {
            // A null argument throws. The generic enumerator of this class walks the source's
            // InnerList, so adding a collection to itself modifies the list under the loop.
            System.Collections.IEnumerator myEnumerator = ReferralTypeCollection.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                ReferralType item = ((ReferralType)(myEnumerator.Current));
                // Order is kept; the filters applied by Add(ReferralType) are not run.
                this.List.Add(item);
            }
        }
        
        /// <summary>
        /// checks if item exists in collection
        /// </summary>
        /// <param name="ReferralType">a ReferralType</param>
        /// <returns>a boolean true/false value</returns>
        public virtual bool Contains(ReferralType ReferralType)
        {
            return (this.List.Contains(ReferralType));
        }
        
        /// <summary>
        /// removes item from collection
        /// </summary>
        /// <param name="ReferralType">a ReferralType</param>
        public virtual void Remove(ReferralType ReferralType)
        {
            // Only the first matching element is removed.
            this.List.Remove(ReferralType);
        }
        
        /// <summary>
        /// Inserts a new element of type ReferralType to the specified position
        /// </summary>
        /// <param name="index">specified position</param>
        /// <param name="ReferralType">element of type ReferralType to be inserted</param>
        public virtual void Insert(int index, ReferralType ReferralType)
        {
            // Index may equal Count to append. No filters run.
            this.List.Insert(index, ReferralType);
        }
        
        /// <summary>
        /// returns the index value of the ReferralType in collection
        /// </summary>
        /// <param name="ReferralType">a ReferralType to find index value for</param>
        /// <returns>index value of the ReferralType</returns>
        public virtual int IndexOf(ReferralType ReferralType)
        {
            // Returns -1 when the item is absent.
            return this.List.IndexOf(ReferralType);
        }
        
        /// <summary>
        /// gets the generic collection enumerator
        /// </summary>
        /// <returns>The generic enumerator for this collection.</returns>
        public new virtual System.Collections.Generic.IEnumerator<ReferralType> GetEnumerator()
        {
            // Lazy until the first MoveNext. Null elements are yielded as null; an element of
            // another type makes the cast throw.
            foreach (ReferralType data in this.InnerList)
            {
                yield return data;
            }
        }
        #region Constructors
        /// <summary>
        /// Associate this collection with a parent object.
        /// </summary>
        /// <param name="parentObj">The object this collection is a member of.</param>
        public ReferralTypeCollection(IEmfXML parentObj)
            : base(parentObj)
        {
        }

        /// <summary>
        /// create a new collection with no parent object
        /// </summary>
        public ReferralTypeCollection()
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
            // Same path as Add(), without filters.
            return Add();
        }

        /// <summary>
        /// this method returns the type of the generic object
        /// </summary>
        /// <returns>a type which is the generic type</returns>
        public override Type _GetArrayType()
        {
            // Must match the element type used by the indexer and ToArray.
            return typeof(ReferralType);
        }
        #endregion
        
        /// <summary>
        /// Last item in the list. This is a shortcut for list[list.count-1]
        /// </summary>
        [XmlIgnore]
        public ReferralType LastInList
        {
            get
            {
                // On an empty collection this asks for index -1; callers must check Count.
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
                // The runtime type is used so a derived collection is written as itself.
                return EmfXMLSerializer.ToXml((IEmfXML)this, this.GetType());;
            }
        }
        
        /// <summary>
        /// load an instance of ReferralTypeCollection from the supplied string
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <returns>an instance of ReferralTypeCollection</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ReferralTypeCollection FromXml(string Xml)
        {
            // The cast throws on another type, and a null result makes the next line throw.
            ReferralTypeCollection eXmlObj = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ReferralTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ReferralTypeCollection))));
            // Null parent, as the loaded collection belongs to no parent object.
            eXmlObj._DeserializeFixParents(null);
            return eXmlObj;
        }
        
        /// <summary>
        /// load an instance of ReferralTypeCollection from the supplied string
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <param name="xmlOptions">xml option settings</param>
        /// <returns>an instance of ReferralTypeCollection</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ReferralTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // The options are not passed in here, so parsing matches FromXml(string).
            ReferralTypeCollection eXmlObj = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ReferralTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ReferralTypeCollection))));
            // Assigned before _DeserializeFixParents so they are already set when it runs.
            eXmlObj._AltatecOpts = xmlOptions;
            eXmlObj._DeserializeFixParents(null);
            return eXmlObj;
        }
        
        /// <summary>
        /// legacy Xml is not supported for ReferralTypeCollection
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <param name="xmlOptions">xml option settings</param>
        /// <returns>always null</returns>
        public static ReferralTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // Both arguments are ignored; the result is always null.
            return null;
        }
        
        /// <summary>
        /// legacy Xml is not supported for ReferralTypeCollection
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <returns>always null</returns>
        public static ReferralTypeCollection FromLegacyXml(string Xml)
        {
            // Ignores its argument and always returns null.
            return null;
        }
    }
}
