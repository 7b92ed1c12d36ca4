/*
 * Keeps CareAimType elements in an EmfXmlBaseCollection and offers typed list operations, array
 * conversion and XML parsing and writing. Elements live in the base List/InnerList, and each typed
 * member casts them to CareAimType when read. Among the ways of adding, only Add(item) calls
 * AddToListAndApplyFilters. Add(), AddRange and Insert go to List directly. After deserialization
 * _DeserializeFixParents runs, and the nested Enumerator wraps CollectionBase's enumerator so
 * foreach returns CareAimType values.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;

    [System.SerializableAttribute()]
    public  class CareAimTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList
    {
        /// <summary>
        /// Positional access through List, cast to CareAimType on read. Indexes must lie in
        /// 0..Count-1, or ArgumentOutOfRangeException is thrown.
        /// </summary>
        public virtual CareAimType this[int index]
        {
            get
            {
                return ((CareAimType)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// The copy is taken from InnerList as a typed array. A null collection returns null, and
        /// an empty one returns a length-0 array.
        /// </summary>
        public static CareAimType[] ToArray(CareAimTypeCollection CareAimTypeCollection)
        {
            if ((CareAimTypeCollection == null))
            {
                return null;
            }
            return ((CareAimType[])(CareAimTypeCollection.InnerList.ToArray(typeof(CareAimType))));
        }

        /// <summary>
        /// A null array returns an empty collection rather than null. For example, four elements go
        /// through Add(item) four times, each via AddToListAndApplyFilters.
        /// </summary>
        public static CareAimTypeCollection FromArray(CareAimType[] Array)
        {
            CareAimTypeCollection Result = new CareAimTypeCollection();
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
        /// This is the only member that adds an element through AddToListAndApplyFilters, and it
        /// returns that call's result.
        /// </summary>
        public virtual int Add(CareAimType CareAimType)
        {
            return this.AddToListAndApplyFilters(CareAimType);
        }
        /// <summary>
        /// The created element is constructed with this collection as its parent, so it is attached
        /// before it is returned for filling in.
        /// </summary>
        public virtual CareAimType Add()
        {
            CareAimType item = new CareAimType(this);
            List.Add(item);
            return item;
        }

        /// <summary>
        /// Each item of the argument is added to List in enumeration order, without filters. Using
        /// this same collection as the argument throws InvalidOperationException.
        /// </summary>
        public virtual void AddRange(CareAimTypeCollection CareAimTypeCollection)
        {
            System.Collections.IEnumerator enumerator = CareAimTypeCollection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                CareAimType t = ((CareAimType)(enumerator.Current));
                List.Add(t);
            }
        }

        public virtual bool Contains(CareAimType CareAimType)
        {
            return List.Contains(CareAimType);
        }

        /// <summary>
        /// An item that is missing from the list makes CollectionBase throw ArgumentException.
        /// </summary>
        public virtual void Remove(CareAimType CareAimType)
        {
            List.Remove(CareAimType);
        }

        /// <summary>
        /// index can be anything from 0 through Count. For example, on a list of three, Insert(3,
        /// x) appends and Insert(4, x) throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual void Insert(int index, CareAimType CareAimType)
        {
            List.Insert(index, CareAimType);
        }

        public virtual int IndexOf(CareAimType CareAimType)
        {
            return List.IndexOf(CareAimType);
        }

        /// <summary>
        /// foreach on a CareAimTypeCollection variable uses this typed enumerator.
        /// </summary>
        public virtual CareAimTypeCollection.Enumerator GetEnumerator()
        {
            return new CareAimTypeCollection.Enumerator(this);
        }

        /// <summary>
        /// Hands the enclosing object to the base class as this collection's parent.
        /// </summary>
        public CareAimTypeCollection(IEmfXML parentObj) :
                base(parentObj)
        {
        }

        public CareAimTypeCollection() :
                base(null)
        {
        }

        /// <summary>
        /// Returns a new element from Add(), already attached to this collection, for
        /// IEmfComplexList callers.
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return Add();
        }

        public override Type _GetArrayType()
        {
            return typeof(CareAimType);
        }

        public virtual string Xml
        {
            get
            {
                // Uses the runtime type, so a subclass is written as itself.
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>
        /// Passes null to _DeserializeFixParents because the parsed list has no enclosing object.
        /// _AltatecOpts is left as it was.
        /// </summary>
        public static CareAimTypeCollection FromXml(string Xml)
        {
            CareAimTypeCollection parsedClass = (CareAimTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(CareAimTypeCollection));
            parsedClass._DeserializeFixParents(null);
            return parsedClass;
        }
        /// <summary>
        /// Unlike the overload above, this one sets _AltatecOpts, and it does so before
        /// _DeserializeFixParents.
        /// </summary>
        public static CareAimTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            CareAimTypeCollection parsedClass = (CareAimTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(CareAimTypeCollection));
            parsedClass._AltatecOpts = xmlOptions;
            parsedClass._DeserializeFixParents(null);
            return parsedClass;
        }

        /// <summary>
        /// Returns null regardless of input, as does the one-argument overload below.
        /// </summary>
        public static CareAimTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static CareAimTypeCollection FromLegacyXml(String Xml)
        {
            return null;
        }

        public class Enumerator : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator _enumerator;
            public Enumerator(CareAimTypeCollection Collection)
            {
                // The cast to CollectionBase calls the base enumerator. The typed GetEnumerator
                // would construct Enumerator again and recurse.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

            public virtual CareAimType Current
            {
                get
                {
                    return (CareAimType)(_enumerator.Current);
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
                // Throws InvalidOperationException if the collection changed after this enumerator
                // was created.
                return _enumerator.MoveNext();
            }
        }
    }
}
