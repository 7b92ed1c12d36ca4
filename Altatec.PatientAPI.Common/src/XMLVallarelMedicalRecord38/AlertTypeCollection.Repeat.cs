/*
 * Gives a typed list of AlertType items on top of EmfXmlBaseCollection and converts it to and from
 * arrays and XML. The elements are stored in the base class's List and InnerList, and each typed
 * member casts back to AlertType when it reads. Add(item) routes through AddToListAndApplyFilters.
 * Add(), AddRange and Insert write to List directly. The XML readers deserialize the list and then
 * call _DeserializeFixParents, and the nested Enumerator wraps the base CollectionBase enumerator
 * so that foreach yields AlertType values.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    using Altatec.Sienna;

    [System.SerializableAttribute()]
    public  class AlertTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList
    {
        /// <summary>
        /// The getter casts the stored object to AlertType. An index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException from the underlying list.
        /// </summary>
        public virtual AlertType this[int index]
        {
            get
            {
                return ((AlertType)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Returns null for a null collection but an empty array for an empty one. The element
        /// references are copied out of InnerList into a new AlertType[].
        /// </summary>
        public static AlertType[] ToArray(AlertTypeCollection AlertTypeCollection)
        {
            if ((AlertTypeCollection == null))
            {
                return null;
            }
            return ((AlertType[])(AlertTypeCollection.InnerList.ToArray(typeof(AlertType))));
        }

        /// <summary>
        /// Never returns null: a null array yields an empty collection. Each element goes through
        /// Add(item), so a three-element array makes three AddToListAndApplyFilters calls, in array
        /// order.
        /// </summary>
        public static AlertTypeCollection FromArray(AlertType[] Array)
        {
            AlertTypeCollection Result = new AlertTypeCollection();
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

        public virtual int Add(AlertType AlertType)
        {
            return this.AddToListAndApplyFilters(AlertType);
        }
        /// <summary>
        /// Builds the item with this collection as its parent and appends it through List, skipping
        /// AddToListAndApplyFilters. The caller fills in the returned item.
        /// </summary>
        public virtual AlertType Add()
        {
            AlertType item = new AlertType(this);
            List.Add(item);
            return item;
        }

        /// <summary>
        /// Appends straight to List, so AddToListAndApplyFilters never runs here. A null argument
        /// throws NullReferenceException. Passing this same collection throws
        /// InvalidOperationException, because the first append changes the list its own enumerator
        /// is walking.
        /// </summary>
        public virtual void AddRange(AlertTypeCollection AlertTypeCollection)
        {
            System.Collections.IEnumerator enumerator = AlertTypeCollection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                AlertType t = ((AlertType)(enumerator.Current));
                List.Add(t);
            }
        }

        public virtual bool Contains(AlertType AlertType)
        {
            return List.Contains(AlertType);
        }

        /// <summary>
        /// Because this goes through CollectionBase's List, removing an item that is not present
        /// throws ArgumentException.
        /// </summary>
        public virtual void Remove(AlertType AlertType)
        {
            List.Remove(AlertType);
        }

        public virtual void Insert(int index, AlertType AlertType)
        {
            List.Insert(index, AlertType);
        }

        public virtual int IndexOf(AlertType AlertType)
        {
            return List.IndexOf(AlertType);
        }

        /// <summary>
        /// A foreach over a variable typed as this collection binds to this method and receives
        /// AlertType values without casts.
        /// </summary>
        public virtual AlertTypeCollection.Enumerator GetEnumerator()
        {
            return new AlertTypeCollection.Enumerator(this);
        }

        public AlertTypeCollection(IEmfXML parentObj) :
                base(parentObj)
        {
        }

        public AlertTypeCollection() :
                base(null)
        {
        }

        /// <summary>
        /// The IEmfComplexList entry point delegates to Add(), so the new element already has this
        /// collection as its parent.
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return Add();
        }

        /// <summary>
        /// Tells the base class that the elements are AlertType.
        /// </summary>
        public override Type _GetArrayType()
        {
            return typeof(AlertType);
        }

        public virtual string Xml
        {
            get
            {
                // Passes the runtime type, so a derived collection serializes as its own type.
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static AlertTypeCollection FromXml(string Xml)
        {
            AlertTypeCollection parsedClass = (AlertTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AlertTypeCollection));
            parsedClass._DeserializeFixParents(null);
            return parsedClass;
        }
        /// <summary>
        /// The options are stored on the parsed result before _DeserializeFixParents runs. The
        /// one-argument overload leaves _AltatecOpts untouched.
        /// </summary>
        public static AlertTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AlertTypeCollection parsedClass = (AlertTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AlertTypeCollection));
            parsedClass._AltatecOpts = xmlOptions;
            parsedClass._DeserializeFixParents(null);
            return parsedClass;
        }

        /// <summary>
        /// Both legacy readers ignore their arguments and return null, so callers must handle a
        /// null result.
        /// </summary>
        public static AlertTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static AlertTypeCollection FromLegacyXml(String Xml)
        {
            return null;
        }

        public class Enumerator : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator _enumerator;
            public Enumerator(AlertTypeCollection Collection)
            {
                // The cast to CollectionBase calls the base enumerator. Calling GetEnumerator on
                // the typed collection would build another Enumerator and recurse without end.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

            public virtual AlertType Current
            {
                get
                {
                    // Throws InvalidCastException for an element of another type, and
                    // InvalidOperationException before the first MoveNext or after it returns
                    // false.
                    return (AlertType)(_enumerator.Current);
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
