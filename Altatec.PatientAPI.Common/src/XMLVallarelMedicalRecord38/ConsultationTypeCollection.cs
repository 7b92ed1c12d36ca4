/*
 * Provides a list of ConsultationType on top of EmfXmlBaseCollection, with typed access, array
 * conversion and XML round-tripping. The base class holds the elements in List and InnerList, and
 * each typed member casts them to ConsultationType. New elements pass through
 * AddToListAndApplyFilters only via Add(item), which FromArray also uses. Add(), AddRange and
 * Insert append directly through List. XML readers call _DeserializeFixParents before returning,
 * and foreach is served by the nested Enumerator over CollectionBase's enumerator.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;

    [System.SerializableAttribute()]
    public  class ConsultationTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList
    {
        /// <summary>
        /// Reading casts the stored object to ConsultationType. Any index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual ConsultationType this[int index]
        {
            get
            {
                return ((ConsultationType)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// A null collection yields null, and an empty one yields a zero-length ConsultationType[]
        /// copied from InnerList.
        /// </summary>
        public static ConsultationType[] ToArray(ConsultationTypeCollection ConsultationTypeCollection)
        {
            if ((ConsultationTypeCollection == null))
            {
                return null;
            }
            return ((ConsultationType[])(ConsultationTypeCollection.InnerList.ToArray(typeof(ConsultationType))));
        }

        /// <summary>
        /// Never returns null. A five-element array results in five Add(item) calls, in index
        /// order, each through AddToListAndApplyFilters.
        /// </summary>
        public static ConsultationTypeCollection FromArray(ConsultationType[] Array)
        {
            ConsultationTypeCollection Result = new ConsultationTypeCollection();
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
        /// Forwards to AddToListAndApplyFilters and returns its result unchanged.
        /// </summary>
        public virtual int Add(ConsultationType ConsultationType)
        {
            return this.AddToListAndApplyFilters(ConsultationType);
        }
        /// <summary>
        /// The new ConsultationType is created with this collection as parent and appended via
        /// List, not through the filter path.
        /// </summary>
        public virtual ConsultationType Add()
        {
            ConsultationType item = new ConsultationType(this);
            List.Add(item);
            return item;
        }

        /// <summary>
        /// Each enumerated item goes straight into List. The argument must not be null or this same
        /// collection, or it throws NullReferenceException or InvalidOperationException
        /// respectively.
        /// </summary>
        public virtual void AddRange(ConsultationTypeCollection ConsultationTypeCollection)
        {
            System.Collections.IEnumerator enumerator = ConsultationTypeCollection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ConsultationType t = ((ConsultationType)(enumerator.Current));
                List.Add(t);
            }
        }

        public virtual bool Contains(ConsultationType ConsultationType)
        {
            return List.Contains(ConsultationType);
        }

        /// <summary>
        /// CollectionBase's List throws ArgumentException when asked to remove an item it does not
        /// hold.
        /// </summary>
        public virtual void Remove(ConsultationType ConsultationType)
        {
            List.Remove(ConsultationType);
        }

        /// <summary>
        /// Valid indexes run from 0 through Count. For example, Insert(0, x) on an empty list
        /// succeeds, while Insert(1, x) on it throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual void Insert(int index, ConsultationType ConsultationType)
        {
            List.Insert(index, ConsultationType);
        }

        public virtual int IndexOf(ConsultationType ConsultationType)
        {
            return List.IndexOf(ConsultationType);
        }

        /// <summary>
        /// Gives foreach typed ConsultationType items when the variable is declared as this
        /// collection.
        /// </summary>
        public virtual ConsultationTypeCollection.Enumerator GetEnumerator()
        {
            return new ConsultationTypeCollection.Enumerator(this);
        }

        /// <summary>
        /// Passes the owning object to the base class as parent. The parameterless constructor
        /// below passes null.
        /// </summary>
        public ConsultationTypeCollection(IEmfXML parentObj) :
                base(parentObj)
        {
        }

        public ConsultationTypeCollection() :
                base(null)
        {
        }

        public IEmfXML AddToComplexList()
        {
            return Add();
        }

        /// <summary>
        /// Reports ConsultationType as the element type to the base class.
        /// </summary>
        public override Type _GetArrayType()
        {
            return typeof(ConsultationType);
        }

        public virtual string Xml
        {
            get
            {
                // GetType() makes derived collections serialize as their own runtime type.
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static ConsultationTypeCollection FromXml(string Xml)
        {
            ConsultationTypeCollection parsedClass = (ConsultationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(ConsultationTypeCollection));
            parsedClass._DeserializeFixParents(null);
            return parsedClass;
        }
        /// <summary>
        /// Same as the overload above, but it stores xmlOptions before the parent fix-up runs.
        /// </summary>
        public static ConsultationTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            ConsultationTypeCollection parsedClass = (ConsultationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(ConsultationTypeCollection));
            parsedClass._AltatecOpts = xmlOptions;
            parsedClass._DeserializeFixParents(null);
            return parsedClass;
        }

        /// <summary>
        /// Returns null without using its arguments, and so does the overload below.
        /// </summary>
        public static ConsultationTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static ConsultationTypeCollection FromLegacyXml(String Xml)
        {
            return null;
        }

        public class Enumerator : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator _enumerator;
            public Enumerator(ConsultationTypeCollection Collection)
            {
                // Casting to CollectionBase reaches the base enumerator rather than recursing into
                // the typed GetEnumerator.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

            public virtual ConsultationType Current
            {
                get
                {
                    return (ConsultationType)(_enumerator.Current);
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
                // Throws InvalidOperationException if the collection was modified after this
                // enumerator was created.
                _enumerator.Reset();
            }

            public virtual bool MoveNext()
            {
                return _enumerator.MoveNext();
            }
        }
    }
}
