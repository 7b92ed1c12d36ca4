namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System;
    using Altatec.MessageFramework.Xml;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Defines a PolicyListType of type collection, with the base items being of type PolicyType.
    /// </summary>
    [System.Serializable()]
    public class PolicyListTypePolicyTypeCollection : EmfXmlBaseCollection, IEnumerable<PolicyListTypePolicyType>, IEmfComplexList
    {
        /// <summary>
        /// a collection container of type PolicyListTypePolicyType
        /// </summary>
        /// <param name="index">index value</param>
        /// <returns>a value of type PolicyListTypePolicyType</returns>
        public virtual PolicyListTypePolicyType this[int index]
        {
            get
            {
                // An element that is not a PolicyListTypePolicyType makes this cast throw, and an
                // index outside 0 to Count-1 is passed on to List unchecked.
                return ((PolicyListTypePolicyType)(this.List[index]));
            }
            set
            {
                 // Assigning through List skips AddToListAndApplyFilters, so a replaced element
                 // does not get the filters that Add applies.
                 this.List[index] =  value;
            }
        }
        
        /// <summary>
        /// convert an instance of PolicyListTypePolicyTypeCollection to an array of PolicyListTypePolicyTypes
        /// </summary>
        /// <param name="PolicyListTypePolicyTypeCollection">collection to convert</param>
        /// <returns>array of PolicyListTypePolicyType</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PolicyListTypePolicyType[] ToArray(PolicyListTypePolicyTypeCollection PolicyListTypePolicyTypeCollection)
        {
            // A null collection gives null, not an empty array, while FromArray turns null into an
            // empty collection, so a null does not survive a round trip.
            if (PolicyListTypePolicyTypeCollection == null)
                return null;
            // The element type named here must match _GetArrayType; an element of any other type
            // makes this conversion throw.
            return ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PolicyListTypePolicyType[])(PolicyListTypePolicyTypeCollection.InnerList.ToArray(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PolicyListTypePolicyType))));
        }
        
        /// <summary>
        /// convert an array of PolicyListTypePolicyTypes to an instance of PolicyListTypePolicyTypeCollection
        /// </summary>
        /// <param name="Array">array of PolicyListTypePolicyTypes</param>
        /// <returns>an instance of PolicyListTypePolicyTypeCollection</returns>
        public static PolicyListTypePolicyTypeCollection FromArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PolicyListTypePolicyType[] Array)
        {
            // The result is created with no parent object.
            PolicyListTypePolicyTypeCollection rt = new PolicyListTypePolicyTypeCollection();
            // A null array is not an error and yields an empty collection.
            if (Array == null)
                return rt;
            // Each element goes through Add, so AddToListAndApplyFilters runs for every item here,
            // unlike AddRange. GetLength(0) is the length of this one-dimensional array.
            for (int i = 0; i < Array.GetLength(0); i++)
            {
                rt.Add(((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PolicyListTypePolicyType)(Array[i])));
            }
            return rt;
        }
        
        /// <summary>
        /// Add method for the collection
        /// </summary>
        /// <param name="PolicyListTypePolicyType">element of type PolicyListTypePolicyType for the collection</param>
        public virtual int Add(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PolicyListTypePolicyType PolicyListTypePolicyType)
        {
            // This is the only add path that runs AddToListAndApplyFilters; Add(), AddRange and
            // Insert go through List directly.
            return (AddToListAndApplyFilters(PolicyListTypePolicyType));
        }
        
        /// <summary>
        /// Add a new empty PolicyListTypePolicyType object to the collection.
        /// </summary>
        /// <returns>A reference to the new object.</returns>
        public virtual PolicyListTypePolicyType Add()
        {
            // The new element gets this collection as its parent before it is appended, so it
            // starts empty but already linked.
            PolicyListTypePolicyType newPolicyListTypePolicyType = new PolicyListTypePolicyType(this);
            this.List.Add(newPolicyListTypePolicyType);
            return newPolicyListTypePolicyType;
        }
        
        /// <summary>
        /// add a range of elements of type PolicyListTypePolicyType to the collection
        /// </summary>
        /// <param name="PolicyListTypePolicyTypeCollection"> collection of elements of type PolicyListTypePolicyTypeCollection for the collection</param>
        public virtual void AddRange(PolicyListTypePolicyTypeCollection PolicyListTypePolicyTypeCollection)
        {
            // A null argument throws here. This calls the generic enumerator declared in this
            // class, which walks the source's InnerList, so passing this collection to itself adds
            // to the list being walked.
            System.Collections.IEnumerator myEnumerator = PolicyListTypePolicyTypeCollection.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                PolicyListTypePolicyType item = ((PolicyListTypePolicyType)(myEnumerator.Current));
                // Items are appended in source order without the filters that
                // Add(PolicyListTypePolicyType) applies.
                this.List.Add(item);
            }
        }
        
        /// <summary>
        /// checks if item exists in collection
        /// </summary>
        /// <param name="PolicyListTypePolicyType">a PolicyListTypePolicyType</param>
        /// <returns>a boolean true/false value</returns>
        public virtual bool Contains(PolicyListTypePolicyType PolicyListTypePolicyType)
        {
            return (this.List.Contains(PolicyListTypePolicyType));
        }
        
        /// <summary>
        /// removes item from collection
        /// </summary>
        /// <param name="PolicyListTypePolicyType">a PolicyListTypePolicyType</param>
        public virtual void Remove(PolicyListTypePolicyType PolicyListTypePolicyType)
        {
            // Only the first matching element is removed.
            this.List.Remove(PolicyListTypePolicyType);
        }
        
        /// <summary>
        /// Inserts a new element of type PolicyListTypePolicyType to the specified position
        /// </summary>
        /// <param name="index">specified position</param>
        /// <param name="PolicyListTypePolicyType">element of type PolicyListTypePolicyType to be inserted</param>
        public virtual void Insert(int index, PolicyListTypePolicyType PolicyListTypePolicyType)
        {
            // Index may equal Count to append at the end. The filters that Add applies are
            // skipped.
            this.List.Insert(index, PolicyListTypePolicyType);
        }
        
        /// <summary>
        /// returns the index value of the PolicyListTypePolicyType in collection
        /// </summary>
        /// <param name="PolicyListTypePolicyType">a PolicyListTypePolicyType to find index value for</param>
        /// <returns>index value of the PolicyListTypePolicyType</returns>
        public virtual int IndexOf(PolicyListTypePolicyType PolicyListTypePolicyType)
        {
            // Returns -1 when the item is not in the collection.
            return this.List.IndexOf(PolicyListTypePolicyType);
        }
        
        /// <summary>
        /// gets the generic collection enumerator
        /// </summary>
        /// <returns>The generic enumerator for this collection.</returns>
        public new virtual System.Collections.Generic.IEnumerator<PolicyListTypePolicyType> GetEnumerator()
        {
            // Nothing runs until the first MoveNext. A null element is yielded as null; an element
            // of another type makes the loop cast throw.
            foreach (PolicyListTypePolicyType data in this.InnerList)
            {
                yield return data;
            }
        }
        #region Constructors
        /// <summary>
        /// Associate this collection with a parent object.
        /// </summary>
        /// <param name="parentObj">The object this collection is a member of.</param>
        public PolicyListTypePolicyTypeCollection(IEmfXML parentObj)
            : base(parentObj)
        {
        }

        /// <summary>
        /// create a new collection with no parent object
        /// </summary>
        public PolicyListTypePolicyTypeCollection()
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
            // Code that only knows IEmfComplexList appends through this. It takes the same path as
            // Add(), so no filters run.
            return Add();
        }

        /// <summary>
        /// this method returns the type of the generic object
        /// </summary>
        /// <returns>a type which is the generic type</returns>
        public override Type _GetArrayType()
        {
            // Must name the same element type that the indexer and ToArray use.
            return typeof(PolicyListTypePolicyType);
        }
        #endregion
        
        /// <summary>
        /// Last item in the list. This is a shortcut for list[list.count-1]
        /// </summary>
        [XmlIgnore]
        public PolicyListTypePolicyType LastInList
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
                // The runtime type is used so a derived collection is written as itself.
                return EmfXMLSerializer.ToXml((IEmfXML)this, this.GetType());;
            }
        }
        
        /// <summary>
        /// load an instance of PolicyListTypePolicyTypeCollection from the supplied string
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <returns>an instance of PolicyListTypePolicyTypeCollection</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PolicyListTypePolicyTypeCollection FromXml(string Xml)
        {
            // The cast fails if the serializer returns another type, and a null result makes the
            // next line throw.
            PolicyListTypePolicyTypeCollection eXmlObj = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PolicyListTypePolicyTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PolicyListTypePolicyTypeCollection))));
            // Null is passed because the loaded collection is not a member of any parent object.
            eXmlObj._DeserializeFixParents(null);
            return eXmlObj;
        }
        
        /// <summary>
        /// load an instance of PolicyListTypePolicyTypeCollection from the supplied string
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <param name="xmlOptions">xml option settings</param>
        /// <returns>an instance of PolicyListTypePolicyTypeCollection</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PolicyListTypePolicyTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // The options are not given to the serializer, so parsing is the same as in
            // FromXml(string).
            PolicyListTypePolicyTypeCollection eXmlObj = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PolicyListTypePolicyTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PolicyListTypePolicyTypeCollection))));
            // Set before _DeserializeFixParents so the options are already on the collection when
            // it runs.
            eXmlObj._AltatecOpts = xmlOptions;
            eXmlObj._DeserializeFixParents(null);
            return eXmlObj;
        }
        
        /// <summary>
        /// legacy Xml is not supported for PolicyListTypePolicyTypeCollection
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <param name="xmlOptions">xml option settings</param>
        /// <returns>always null</returns>
        public static PolicyListTypePolicyTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // Both arguments are ignored; callers must handle the null result.
            return null;
        }
        
        /// <summary>
        /// legacy Xml is not supported for PolicyListTypePolicyTypeCollection
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <returns>always null</returns>
        public static PolicyListTypePolicyTypeCollection FromLegacyXml(string Xml)
        {
            // The argument is ignored and the result is always null, so callers need a null check.
            return null;
        }
    }
}
