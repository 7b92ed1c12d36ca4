/*
 * Provides a typed AttachmentType list over EmfXmlBaseCollection, with conversion to arrays and to
 * XML and back. The base class owns the storage: every member here goes through List or InnerList
 * and casts each element to AttachmentType. Add(item) and FromArray run AddToListAndApplyFilters,
 * whereas Add(), AddRange, Insert and the indexer setter do not. XML readers fix parent links with
 * _DeserializeFixParents before returning, and the nested Enumerator turns CollectionBase's
 * enumerator into typed iteration.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;

    [System.SerializableAttribute()]
    public  class AttachmentTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList
    {
        /// <summary>
        /// Reads cast to AttachmentType, and writes replace the slot through List. Both throw
        /// ArgumentOutOfRangeException outside 0..Count-1.
        /// </summary>
        public virtual AttachmentType this[int index]
        {
            get
            {
                return ((AttachmentType)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// With a null collection the result is null. Otherwise it is a new AttachmentType[]
        /// holding the same references, with zero length for an empty list.
        /// </summary>
        public static AttachmentType[] ToArray(AttachmentTypeCollection AttachmentTypeCollection)
        {
            if ((AttachmentTypeCollection == null))
            {
                return null;
            }
            return ((AttachmentType[])(AttachmentTypeCollection.InnerList.ToArray(typeof(AttachmentType))));
        }

        /// <summary>
        /// The result is never null, and a null array gives an empty collection. Every element,
        /// null included, is handed to Add(item) in index order.
        /// </summary>
        public static AttachmentTypeCollection FromArray(AttachmentType[] Array)
        {
            AttachmentTypeCollection Result = new AttachmentTypeCollection();
            if ((Array == null))
            {
                return Result;
            }
            for (int i = 0; (i < Array.GetLength(0)); i = (i + 1))
            {
                Result.Add(Array[i]);
            }
            return Result;
        }

        /// <summary>
        /// This is the path through AddToListAndApplyFilters, and its return value is passed back
        /// unchanged.
        /// </summary>
        public virtual int Add(AttachmentType AttachmentType)
        {
            return this.AddToListAndApplyFilters(AttachmentType);
        }
        /// <summary>
        /// The new AttachmentType gets this collection as its parent, and it is appended through
        /// List.
        /// </summary>
        public virtual AttachmentType Add()
        {
            AttachmentType item = new AttachmentType(this);
            List.Add(item);
            return item;
        }

        /// <summary>
        /// Appends through List without AddToListAndApplyFilters. Passing this same collection
        /// throws InvalidOperationException after the first append, because its own enumerator
        /// detects the change.
        /// </summary>
        public virtual void AddRange(AttachmentTypeCollection AttachmentTypeCollection)
        {
            System.Collections.IEnumerator enumerator = AttachmentTypeCollection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                AttachmentType t = ((AttachmentType)(enumerator.Current));
                List.Add(t);
            }
        }

        /// <summary>
        /// Matching uses the element's Equals.
        /// </summary>
        public virtual bool Contains(AttachmentType AttachmentType)
        {
            return List.Contains(AttachmentType);
        }

        /// <summary>
        /// Throws ArgumentException when the item is not found, because the removal goes through
        /// CollectionBase's List.
        /// </summary>
        public virtual void Remove(AttachmentType AttachmentType)
        {
            List.Remove(AttachmentType);
        }

        public virtual void Insert(int index, AttachmentType AttachmentType)
        {
            List.Insert(index, AttachmentType);
        }

        /// <summary>
        /// Gives the first matching position, or -1 when there is no match.
        /// </summary>
        public virtual int IndexOf(AttachmentType AttachmentType)
        {
            return List.IndexOf(AttachmentType);
        }

        public virtual AttachmentTypeCollection.Enumerator GetEnumerator()
        {
            return new AttachmentTypeCollection.Enumerator(this);
        }

        public AttachmentTypeCollection(IEmfXML parentObj) :
                base(parentObj)
        {
        }

        /// <summary>
        /// Passes a null parent to the base class. FromArray uses this constructor.
        /// </summary>
        public AttachmentTypeCollection() :
                base(null)
        {
        }

        public IEmfXML AddToComplexList()
        {
            return Add();
        }

        public override Type _GetArrayType()
        {
            return typeof(AttachmentType);
        }

        public virtual string Xml
        {
            get
            {
                // Serializes using the object's runtime type rather than a fixed one.
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>
        /// Deserializes, casts to AttachmentTypeCollection, and then runs _DeserializeFixParents
        /// with a null parent before returning.
        /// </summary>
        public static AttachmentTypeCollection FromXml(string Xml)
        {
            AttachmentTypeCollection parsedClass = (AttachmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AttachmentTypeCollection));
            parsedClass._DeserializeFixParents(null);
            return parsedClass;
        }
        /// <summary>
        /// Stores xmlOptions on the parsed object ahead of the parent fix-up call.
        /// </summary>
        public static AttachmentTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AttachmentTypeCollection parsedClass = (AttachmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AttachmentTypeCollection));
            parsedClass._AltatecOpts = xmlOptions;
            parsedClass._DeserializeFixParents(null);
            return parsedClass;
        }

        /// <summary>
        /// Both legacy readers return null for any input.
        /// </summary>
        public static AttachmentTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static AttachmentTypeCollection FromLegacyXml(String Xml)
        {
            return null;
        }

        public class Enumerator : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator _enumerator;
            public Enumerator(AttachmentTypeCollection Collection)
            {
                // Casting to CollectionBase picks the base enumerator. The typed GetEnumerator
                // would build another Enumerator recursively.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

            public virtual AttachmentType Current
            {
                get
                {
                    return (AttachmentType)(_enumerator.Current);
                }
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    // Serves non-generic callers with the same typed value as Current.
                    return Current;
                }
            }

            public virtual void Reset()
            {
                _enumerator.Reset();
            }

            public virtual bool MoveNext()
            {
                return _enumerator.MoveNext();
            }
        }
    }
}
