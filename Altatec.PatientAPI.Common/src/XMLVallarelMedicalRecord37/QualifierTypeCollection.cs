namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System;
    using Altatec.MessageFramework.Xml;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Defines a QualifierType of type collection, with the base items being of type QualifierType.
    /// </summary>
    [System.Serializable()]
    public class QualifierTypeCollection : EmfXmlBaseCollection, IEnumerable<QualifierType>, IEmfComplexList
    {
        /// <summary>
        /// a collection container of type QualifierType
        /// </summary>
        /// <param name="index">index value</param>
        /// <returns>a value of type QualifierType</returns>
        public virtual QualifierType this[int index]
        {
            get
            {
                // The cast throws if the stored element is not a QualifierType. The index is
                // passed on to List without a range check.
                return ((QualifierType)(this.List[index]));
            }
            set
            {
                 // Replacing an element through List does not run AddToListAndApplyFilters.
                 this.List[index] =  value;
            }
        }
        
        /// <summary>
        /// convert an instance of QualifierTypeCollection to an array of QualifierTypes
        /// </summary>
        /// <param name="QualifierTypeCollection">collection to convert</param>
        /// <returns>array of QualifierType</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.QualifierType[] ToArray(QualifierTypeCollection QualifierTypeCollection)
        {
            // Null in gives null out, but FromArray turns null into an empty collection, so the
            // two are not exact inverses.
            if (QualifierTypeCollection == null)
                return null;
            // The type here must match _GetArrayType; an element of another type makes the
            // conversion throw.
            return ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.QualifierType[])(QualifierTypeCollection.InnerList.ToArray(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.QualifierType))));
        }
        
        /// <summary>
        /// convert an array of QualifierTypes to an instance of QualifierTypeCollection
        /// </summary>
        /// <param name="Array">array of QualifierTypes</param>
        /// <returns>an instance of QualifierTypeCollection</returns>
        public static QualifierTypeCollection FromArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.QualifierType[] Array)
        {
            // The new collection has no parent object.
            QualifierTypeCollection rt = new QualifierTypeCollection();
            // A null array gives an empty collection, not null.
            if (Array == null)
                return rt;
            // Items pass through Add one by one, so the filters run for each. GetLength(0) equals
            // Length for this one-dimensional array.
            for (int i = 0; i < Array.GetLength(0); i++)
            {
                rt.Add(((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.QualifierType)(Array[i])));
            }
            return rt;
        }
        
        /// <summary>
        /// Add method for the collection
        /// </summary>
        /// <param name="QualifierType">element of type QualifierType for the collection</param>
        public virtual int Add(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.QualifierType QualifierType)
        {
            // Only this add path runs AddToListAndApplyFilters; Add(), AddRange, Insert and the
            // indexer setter bypass it.
            return (AddToListAndApplyFilters(QualifierType));
        }
        
        /// <summary>
        /// Add a new empty QualifierType object to the collection.
        /// </summary>
        /// <returns>A reference to the new object.</returns>
        public virtual QualifierType Add()
        {
            // The element is linked to this collection as its parent before it is appended.
            QualifierType newQualifierType = new QualifierType(this);
            this.List.Add(newQualifierType);
            return newQualifierType;
        }
        
        /// <summary>
        /// add a range of elements of type QualifierType to the collection
        /// </summary>
        /// <param name="QualifierTypeCollection"> collection of elements of type QualifierTypeCollection for the collection</param>
        public virtual void AddRange(QualifierTypeCollection QualifierTypeCollection)
        {
            // Throws on a null argument. The generic enumerator of this class walks the source's
            // InnerList, so adding a collection to itself changes the list while it is being
            // walked.
            System.Collections.IEnumerator myEnumerator = QualifierTypeCollection.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                QualifierType item = ((QualifierType)(myEnumerator.Current));
                // Source order is kept; the filters applied by Add(QualifierType) are not run.
                this.List.Add(item);
            }
        }
        
        /// <summary>
        /// checks if item exists in collection
        /// </summary>
        /// <param name="QualifierType">a QualifierType</param>
        /// <returns>a boolean true/false value</returns>
        public virtual bool Contains(QualifierType QualifierType)
        {
            return (this.List.Contains(QualifierType));
        }
        
        /// <summary>
        /// removes item from collection
        /// </summary>
        /// <param name="QualifierType">a QualifierType</param>
        public virtual void Remove(QualifierType QualifierType)
        {
            // Only the first matching element is removed.
            this.List.Remove(QualifierType);
        }
        
        /// <summary>
        /// Inserts a new element of type QualifierType to the specified position
        /// </summary>
        /// <param name="index">specified position</param>
        /// <param name="QualifierType">element of type QualifierType to be inserted</param>
        public virtual void Insert(int index, QualifierType QualifierType)
        {
            // An index equal to Count appends. No filters run.
            this.List.Insert(index, QualifierType);
        }
        
        /// <summary>
        /// returns the index value of the QualifierType in collection
        /// </summary>
        /// <param name="QualifierType">a QualifierType to find index value for</param>
        /// <returns>index value of the QualifierType</returns>
        public virtual int IndexOf(QualifierType QualifierType)
        {
            // Returns -1 if the item is absent.
            return this.List.IndexOf(QualifierType);
        }
        
        /// <summary>
        /// gets the generic collection enumerator
        /// </summary>
        /// <returns>The generic enumerator for this collection.</returns>
        public new virtual System.Collections.Generic.IEnumerator<QualifierType> GetEnumerator()
        {
            // Runs lazily from the first MoveNext. Null elements come back as null; an element of
            // another type makes the cast throw.
            foreach (QualifierType data in this.InnerList)
            {
                yield return data;
            }
        }
        #region Constructors
        /// <summary>
        /// Associate this collection with a parent object.
        /// </summary>
        /// <param name="parentObj">The object this collection is a member of.</param>
        public QualifierTypeCollection(IEmfXML parentObj)
            : base(parentObj)
        {
        }

        /// <summary>
        /// create a new collection with no parent object
        /// </summary>
        public QualifierTypeCollection()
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
            // Same path as Add(), so the filters are not applied.
            return Add();
        }

        /// <summary>
        /// this method returns the type of the generic object
        /// </summary>
        /// <returns>a type which is the generic type</returns>
        public override Type _GetArrayType()
        {
            // Must agree with the element type used by the indexer and ToArray.
            return typeof(QualifierType);
        }
        #endregion
        
        /// <summary>
        /// Last item in the list. This is a shortcut for list[list.count-1]
        /// </summary>
        [XmlIgnore]
        public QualifierType LastInList
        {
            get
            {
                // With Count zero this asks for index -1; check Count first.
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
        /// load an instance of QualifierTypeCollection from the supplied string
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <returns>an instance of QualifierTypeCollection</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.QualifierTypeCollection FromXml(string Xml)
        {
            // A result of another type makes this cast throw; a null result makes the next line
            // throw.
            QualifierTypeCollection eXmlObj = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.QualifierTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.QualifierTypeCollection))));
            // Null parent, since the loaded collection stands alone.
            eXmlObj._DeserializeFixParents(null);
            return eXmlObj;
        }
        
        /// <summary>
        /// load an instance of QualifierTypeCollection from the supplied string
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <param name="xmlOptions">xml option settings</param>
        /// <returns>an instance of QualifierTypeCollection</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.QualifierTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // The options play no part in parsing; they are only stored afterwards.
            QualifierTypeCollection eXmlObj = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.QualifierTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.QualifierTypeCollection))));
            // Stored before _DeserializeFixParents runs, so they are already on the collection
            // during that step.
            eXmlObj._AltatecOpts = xmlOptions;
            eXmlObj._DeserializeFixParents(null);
            return eXmlObj;
        }
        
        /// <summary>
        /// legacy Xml is not supported for QualifierTypeCollection
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <param name="xmlOptions">xml option settings</param>
        /// <returns>always null</returns>
        public static QualifierTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // Both arguments are ignored and null is always returned.
            return null;
        }
        
        /// <summary>
        /// legacy Xml is not supported for QualifierTypeCollection
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <returns>always null</returns>
        public static QualifierTypeCollection FromLegacyXml(string Xml)
        {
            // Ignores its argument and always returns null.
            return null;
        }
    }
}
