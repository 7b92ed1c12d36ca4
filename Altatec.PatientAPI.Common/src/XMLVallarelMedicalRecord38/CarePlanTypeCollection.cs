/*
 * Exposes a typed CarePlanType list on top of EmfXmlBaseCollection, with array conversion and XML
 * serialization. Storage stays in the base class's List and InnerList, and the typed members cast
 * elements to CarePlanType. Add(item) is the route through AddToListAndApplyFilters. Add(),
 * AddRange and Insert add directly through List. XML parsing ends with _DeserializeFixParents, and
 * iteration uses the nested Enumerator, which adapts CollectionBase's enumerator to CarePlanType.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;

    [System.SerializableAttribute()]
    public  class CarePlanTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList
    {
        /// <summary>
        /// The getter casts to CarePlanType. The setter overwrites the slot through List without
        /// AddToListAndApplyFilters.
        /// </summary>
        public virtual CarePlanType this[int index]
        {
            get
            {
                return ((CarePlanType)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Returns null only for a null collection. For a collection of two, it returns a
        /// two-element CarePlanType[] holding the same references.
        /// </summary>
        public static CarePlanType[] ToArray(CarePlanTypeCollection CarePlanTypeCollection)
        {
            if ((CarePlanTypeCollection == null))
            {
                return null;
            }
            return ((CarePlanType[])(CarePlanTypeCollection.InnerList.ToArray(typeof(CarePlanType))));
        }

        /// <summary>
        /// An empty collection comes back for a null array. Otherwise entries are added in index
        /// order through Add(item), so each one passes AddToListAndApplyFilters.
        /// </summary>
        public static CarePlanTypeCollection FromArray(CarePlanType[] Array)
        {
            CarePlanTypeCollection Result = new CarePlanTypeCollection();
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

        public virtual int Add(CarePlanType CarePlanType)
        {
            return this.AddToListAndApplyFilters(CarePlanType);
        }
        /// <summary>
        /// The element is constructed with this collection as parent and appended via List, then
        /// returned for the caller to fill.
        /// </summary>
        public virtual CarePlanType Add()
        {
            CarePlanType item = new CarePlanType(this);
            List.Add(item);
            return item;
        }

        /// <summary>
        /// Bypasses AddToListAndApplyFilters by appending to List. A null argument throws
        /// NullReferenceException, and passing this same collection throws
        /// InvalidOperationException.
        /// </summary>
        public virtual void AddRange(CarePlanTypeCollection CarePlanTypeCollection)
        {
            System.Collections.IEnumerator enumerator = CarePlanTypeCollection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                CarePlanType t = ((CarePlanType)(enumerator.Current));
                List.Add(t);
            }
        }

        /// <summary>
        /// Comparison uses Equals on the elements.
        /// </summary>
        public virtual bool Contains(CarePlanType CarePlanType)
        {
            return List.Contains(CarePlanType);
        }

        public virtual void Remove(CarePlanType CarePlanType)
        {
            List.Remove(CarePlanType);
        }

        /// <summary>
        /// Positions 0 through Count are accepted, and Count appends. Anything else throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual void Insert(int index, CarePlanType CarePlanType)
        {
            List.Insert(index, CarePlanType);
        }

        /// <summary>
        /// Returns -1 when the item is absent.
        /// </summary>
        public virtual int IndexOf(CarePlanType CarePlanType)
        {
            return List.IndexOf(CarePlanType);
        }

        public virtual CarePlanTypeCollection.Enumerator GetEnumerator()
        {
            return new CarePlanTypeCollection.Enumerator(this);
        }

        public CarePlanTypeCollection(IEmfXML parentObj) :
                base(parentObj)
        {
        }

        /// <summary>
        /// Creates a collection with a null parent. FromArray builds its result this way.
        /// </summary>
        public CarePlanTypeCollection() :
                base(null)
        {
        }

        /// <summary>
        /// IEmfComplexList hook: it returns Add()'s new element, parented to this collection.
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return Add();
        }

        /// <summary>
        /// Names CarePlanType as the element type for the base class.
        /// </summary>
        public override Type _GetArrayType()
        {
            return typeof(CarePlanType);
        }

        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>
        /// Casts the parsed object and then runs _DeserializeFixParents with null as the parent.
        /// </summary>
        public static CarePlanTypeCollection FromXml(string Xml)
        {
            CarePlanTypeCollection parsedClass = (CarePlanTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(CarePlanTypeCollection));
            parsedClass._DeserializeFixParents(null);
            return parsedClass;
        }
        /// <summary>
        /// Assigns xmlOptions to _AltatecOpts ahead of the parent fix-up.
        /// </summary>
        public static CarePlanTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            CarePlanTypeCollection parsedClass = (CarePlanTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(CarePlanTypeCollection));
            parsedClass._AltatecOpts = xmlOptions;
            parsedClass._DeserializeFixParents(null);
            return parsedClass;
        }

        /// <summary>
        /// Both legacy readers return null whatever they are given.
        /// </summary>
        public static CarePlanTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static CarePlanTypeCollection FromLegacyXml(String Xml)
        {
            return null;
        }

        public class Enumerator : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator _enumerator;
            public Enumerator(CarePlanTypeCollection Collection)
            {
                // The cast reaches CollectionBase's enumerator, avoiding a recursive call into the
                // typed GetEnumerator.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

            public virtual CarePlanType Current
            {
                get
                {
                    // Throws InvalidCastException for an element that is not a CarePlanType, and
                    // InvalidOperationException outside a valid position.
                    return (CarePlanType)(_enumerator.Current);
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
                return _enumerator.MoveNext();
            }
        }
    }
}
