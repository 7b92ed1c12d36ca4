/*
 * Wraps EmfXmlBaseCollection as a list of AllergyType with typed indexing, search, array
 * conversion and XML round-tripping. Storage belongs to the base class: typed members read List or
 * InnerList and cast each element to AllergyType. Only Add(item), and FromArray through it, passes
 * new elements to AddToListAndApplyFilters, while Add(), AddRange and Insert append through List.
 * After XML parsing, _DeserializeFixParents runs on the result, and iteration goes through the
 * nested Enumerator over CollectionBase's enumerator.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    using Altatec.Sienna;

    [System.SerializableAttribute()]
    public  class AllergyTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList
    {
        /// <summary>
        /// The setter replaces the element in place through List and does not call
        /// AddToListAndApplyFilters.
        /// </summary>
        public virtual AllergyType this[int index]
        {
            get
            {
                return ((AllergyType)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// A null input gives null, but a collection with zero items gives a zero-length array. If
        /// any element is not an AllergyType, the typed copy throws InvalidCastException.
        /// </summary>
        public static AllergyType[] ToArray(AllergyTypeCollection AllergyTypeCollection)
        {
            if ((AllergyTypeCollection == null))
            {
                return null;
            }
            return ((AllergyType[])(AllergyTypeCollection.InnerList.ToArray(typeof(AllergyType))));
        }

        /// <summary>
        /// GetLength(0) is the length of this one-dimensional array. With a null array the loop is
        /// skipped and an empty, parentless collection is returned.
        /// </summary>
        public static AllergyTypeCollection FromArray(AllergyType[] Array)
        {
            AllergyTypeCollection Result = new AllergyTypeCollection();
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
        /// Returns whatever AddToListAndApplyFilters returns. This is the only method that sends an
        /// element through that call.
        /// </summary>
        public virtual int Add(AllergyType AllergyType)
        {
            return this.AddToListAndApplyFilters(AllergyType);
        }
        /// <summary>
        /// Constructs the element with this collection as its parent before appending, so the
        /// element is linked to the list from the start.
        /// </summary>
        public virtual AllergyType Add()
        {
            AllergyType item = new AllergyType(this);
            List.Add(item);
            return item;
        }

        /// <summary>
        /// Walks the argument with its typed enumerator and adds each item to List in order. Adding
        /// a collection to itself throws InvalidOperationException once the list changes mid-walk.
        /// </summary>
        public virtual void AddRange(AllergyTypeCollection AllergyTypeCollection)
        {
            System.Collections.IEnumerator enumerator = AllergyTypeCollection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                AllergyType t = ((AllergyType)(enumerator.Current));
                List.Add(t);
            }
        }

        /// <summary>
        /// Contains uses the elements' Equals. IndexOf returns -1 when there is no match.
        /// </summary>
        public virtual bool Contains(AllergyType AllergyType)
        {
            return List.Contains(AllergyType);
        }

        public virtual void Remove(AllergyType AllergyType)
        {
            List.Remove(AllergyType);
        }

        /// <summary>
        /// Index may range from 0 to Count. For example, Insert(2, x) on a two-item list appends x,
        /// and Insert(3, x) throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual void Insert(int index, AllergyType AllergyType)
        {
            List.Insert(index, AllergyType);
        }

        public virtual int IndexOf(AllergyType AllergyType)
        {
            return List.IndexOf(AllergyType);
        }

        public virtual AllergyTypeCollection.Enumerator GetEnumerator()
        {
            return new AllergyTypeCollection.Enumerator(this);
        }

        /// <summary>
        /// The parent object is handed to the base class. The parameterless constructor passes
        /// null, which FromArray and deserialization rely on.
        /// </summary>
        public AllergyTypeCollection(IEmfXML parentObj) :
                base(parentObj)
        {
        }

        public AllergyTypeCollection() :
                base(null)
        {
        }

        public IEmfXML AddToComplexList()
        {
            return Add();
        }

        public override Type _GetArrayType()
        {
            return typeof(AllergyType);
        }

        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>
        /// Casts the deserialized object to this type and then has _DeserializeFixParents walk it
        /// with a null parent.
        /// </summary>
        public static AllergyTypeCollection FromXml(string Xml)
        {
            AllergyTypeCollection parsedClass = (AllergyTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AllergyTypeCollection));
            parsedClass._DeserializeFixParents(null);
            return parsedClass;
        }
        /// <summary>
        /// Sets _AltatecOpts first, so the options are in place before the parent fix-up call.
        /// </summary>
        public static AllergyTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AllergyTypeCollection parsedClass = (AllergyTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AllergyTypeCollection));
            parsedClass._AltatecOpts = xmlOptions;
            parsedClass._DeserializeFixParents(null);
            return parsedClass;
        }

        /// <summary>
        /// Always returns null, whatever the XML or options are.
        /// </summary>
        public static AllergyTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static AllergyTypeCollection FromLegacyXml(String Xml)
        {
            return null;
        }

        public class Enumerator : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator _enumerator;
            public Enumerator(AllergyTypeCollection Collection)
            {
                // Goes through CollectionBase because this class's own GetEnumerator returns an
                // Enumerator, which would recurse.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

            public virtual AllergyType Current
            {
                get
                {
                    return (AllergyType)(_enumerator.Current);
                }
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }

            public virtual void Reset()
            {
                _enumerator.Reset();
            }

            public virtual bool MoveNext()
            {
                // Throws InvalidOperationException if the collection was changed after this
                // enumerator was created.
                return _enumerator.MoveNext();
            }
        }
    }
}
