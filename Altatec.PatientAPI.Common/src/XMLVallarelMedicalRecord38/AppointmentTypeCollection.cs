/*
 * Holds AppointmentType elements in an EmfXmlBaseCollection and exposes them through typed list
 * members, array conversion and XML read/write. Each typed member reads or writes the base List or
 * InnerList and casts elements to AppointmentType. New elements pass through
 * AddToListAndApplyFilters only when added with Add(item). Add(), AddRange and Insert append
 * directly through List. Parsing from XML always ends with a _DeserializeFixParents call, and the
 * nested Enumerator adapts CollectionBase's enumerator so that foreach hands out AppointmentType
 * values.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;

    [System.SerializableAttribute()]
    public  class AppointmentTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList
    {
        /// <summary>
        /// Both accessors work by position. Reading casts to AppointmentType, and an index of Count
        /// or more throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual AppointmentType this[int index]
        {
            get
            {
                return ((AppointmentType)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Goes through InnerList and produces a typed array of the same elements. Null in gives
        /// null out, and an empty collection gives an empty array.
        /// </summary>
        public static AppointmentType[] ToArray(AppointmentTypeCollection AppointmentTypeCollection)
        {
            if ((AppointmentTypeCollection == null))
            {
                return null;
            }
            return ((AppointmentType[])(AppointmentTypeCollection.InnerList.ToArray(typeof(AppointmentType))));
        }

        /// <summary>
        /// Builds a parentless collection and adds each array entry with Add(item). For example,
        /// two entries produce two AddToListAndApplyFilters calls, first index 0 and then index 1.
        /// </summary>
        public static AppointmentTypeCollection FromArray(AppointmentType[] Array)
        {
            AppointmentTypeCollection Result = new AppointmentTypeCollection();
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

        public virtual int Add(AppointmentType AppointmentType)
        {
            return this.AddToListAndApplyFilters(AppointmentType);
        }
        /// <summary>
        /// Makes a child element whose parent is this collection and appends it without
        /// AddToListAndApplyFilters. The new element is returned so the caller can populate it.
        /// </summary>
        public virtual AppointmentType Add()
        {
            AppointmentType item = new AppointmentType(this);
            List.Add(item);
            return item;
        }

        /// <summary>
        /// Items go straight into List in the order the argument enumerates them. A null argument
        /// fails with NullReferenceException.
        /// </summary>
        public virtual void AddRange(AppointmentTypeCollection AppointmentTypeCollection)
        {
            System.Collections.IEnumerator enumerator = AppointmentTypeCollection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                AppointmentType t = ((AppointmentType)(enumerator.Current));
                List.Add(t);
            }
        }

        public virtual bool Contains(AppointmentType AppointmentType)
        {
            return List.Contains(AppointmentType);
        }

        /// <summary>
        /// Goes through CollectionBase's List, so an AppointmentType that is not in the list causes
        /// ArgumentException rather than a silent no-op.
        /// </summary>
        public virtual void Remove(AppointmentType AppointmentType)
        {
            List.Remove(AppointmentType);
        }

        /// <summary>
        /// Accepts index values from 0 to Count, where Count means append. Values outside that
        /// range throw ArgumentOutOfRangeException.
        /// </summary>
        public virtual void Insert(int index, AppointmentType AppointmentType)
        {
            List.Insert(index, AppointmentType);
        }

        public virtual int IndexOf(AppointmentType AppointmentType)
        {
            return List.IndexOf(AppointmentType);
        }

        /// <summary>
        /// Returns the typed Enumerator, so foreach over an AppointmentTypeCollection variable
        /// needs no casts.
        /// </summary>
        public virtual AppointmentTypeCollection.Enumerator GetEnumerator()
        {
            return new AppointmentTypeCollection.Enumerator(this);
        }

        public AppointmentTypeCollection(IEmfXML parentObj) :
                base(parentObj)
        {
        }

        public AppointmentTypeCollection() :
                base(null)
        {
        }

        /// <summary>
        /// Implements IEmfComplexList by returning the result of Add(), already attached to this
        /// collection.
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return Add();
        }

        /// <summary>
        /// Reports AppointmentType to the base class as the element type.
        /// </summary>
        public override Type _GetArrayType()
        {
            return typeof(AppointmentType);
        }

        public virtual string Xml
        {
            get
            {
                // Uses GetType(), so a subclass is serialized under its own runtime type.
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static AppointmentTypeCollection FromXml(string Xml)
        {
            AppointmentTypeCollection parsedClass = (AppointmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeCollection));
            parsedClass._DeserializeFixParents(null);
            return parsedClass;
        }
        /// <summary>
        /// The caller's options go on _AltatecOpts before _DeserializeFixParents, matching the
        /// one-argument overload otherwise.
        /// </summary>
        public static AppointmentTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AppointmentTypeCollection parsedClass = (AppointmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeCollection));
            parsedClass._AltatecOpts = xmlOptions;
            parsedClass._DeserializeFixParents(null);
            return parsedClass;
        }

        /// <summary>
        /// Returns null without reading the arguments, as the overload below does.
        /// </summary>
        public static AppointmentTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static AppointmentTypeCollection FromLegacyXml(String Xml)
        {
            return null;
        }

        public class Enumerator : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator _enumerator;
            public Enumerator(AppointmentTypeCollection Collection)
            {
                // The cast selects CollectionBase's enumerator. The typed GetEnumerator would
                // create yet another Enumerator endlessly.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

            public virtual AppointmentType Current
            {
                get
                {
                    // The cast throws InvalidCastException for an element that is not an
                    // AppointmentType.
                    return (AppointmentType)(_enumerator.Current);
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
                // Restarts before the first element. It throws InvalidOperationException if the
                // collection changed after this enumerator was created.
                _enumerator.Reset();
            }

            public virtual bool MoveNext()
            {
                return _enumerator.MoveNext();
            }
        }
    }
}
