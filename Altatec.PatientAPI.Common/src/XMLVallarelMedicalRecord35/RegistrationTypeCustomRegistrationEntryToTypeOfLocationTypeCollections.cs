/*
 * Four typed lists over one shared base list, one each for registration entries, statuses, test
 * requests and location types, all built the same way. Items reach a list in two ways. Add(item)
 * hands them to the base class's AddToListAndApplyFilters, while Add(), AddRange, Insert and the
 * indexer setter write to CollectionBase's List directly. Static ToArray and FromArray convert to
 * and from plain arrays, and FromArray sends every element through Add(item). The Xml property and
 * the static FromXml methods go through EmfXMLSerializer, and FromXml always calls
 * _DeserializeFixParents(null) on the result before returning it, after storing any options it was
 * given.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using Altatec.MessageFramework.Xml;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Holds RegistrationTypeCustomRegistrationEntry items in CollectionBase's untyped store. Every
    /// typed member below casts on the way out, so any other kind of object placed in the store
    /// makes those casts throw InvalidCastException.
    /// </summary>
    [System.Serializable()]
    public class RegistrationTypeCustomRegistrationEntryCollection : EmfXmlBaseCollection, IEmfComplexList
    {
        /// <summary>
        /// Reads cast the stored object, and an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException from the underlying list. Writes replace the slot through
        /// List, not through AddToListAndApplyFilters.
        /// </summary>
        public virtual RegistrationTypeCustomRegistrationEntry this[int index]
        {
            get
            {
                return ((RegistrationTypeCustomRegistrationEntry)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }
        
        /// <summary>
        /// Copies the elements into a new typed array in list order. A null collection gives null
        /// and an empty one gives a zero-length array. For a list holding entries a and b the
        /// result is {a, b}, and adding to the list later leaves that array unchanged.
        /// </summary>
        public static RegistrationTypeCustomRegistrationEntry[] ToArray(RegistrationTypeCustomRegistrationEntryCollection RegistrationTypeCustomRegistrationEntryCollection)
        {
            if ((RegistrationTypeCustomRegistrationEntryCollection == null))
            {
                return null;
            }
            else
            {
                return ((RegistrationTypeCustomRegistrationEntry[])(RegistrationTypeCustomRegistrationEntryCollection.InnerList.ToArray(typeof(RegistrationTypeCustomRegistrationEntry))));
            }
        }
        
        /// <summary>
        /// Builds a parentless collection from an array. Unlike ToArray, a null input yields an
        /// empty collection rather than null, so ToArray(FromArray(null)) is an empty array. Each
        /// element goes through Add(item), so each one takes the AddToListAndApplyFilters path;
        /// with three elements the loop runs for i = 0, 1 and 2.
        /// </summary>
        public static RegistrationTypeCustomRegistrationEntryCollection FromArray(RegistrationTypeCustomRegistrationEntry[] Array)
        {
            RegistrationTypeCustomRegistrationEntryCollection ret = new RegistrationTypeCustomRegistrationEntryCollection();
            if ((Array == null))
            {
                return ret;
            }
            for (int i = 0; (i < Array.GetLength(0)); i = (i + 1))
            {
                ret.Add(Array[i]);
            }
            return ret;
        }
        
        /// <summary>
        /// The only add path in this class that passes through AddToListAndApplyFilters. Its int
        /// result is returned to the caller unchanged.
        /// </summary>
        public virtual int Add(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            return base.AddToListAndApplyFilters(RegistrationTypeCustomRegistrationEntry);
        }
        
        /// <summary>
        /// Creates a new entry, passing this collection to its constructor, and appends it straight
        /// to List, skipping AddToListAndApplyFilters. The caller gets back the new, still empty
        /// entry to fill in.
        /// </summary>
        public virtual RegistrationTypeCustomRegistrationEntry Add()
        {
            RegistrationTypeCustomRegistrationEntry ret = new RegistrationTypeCustomRegistrationEntry(this);
            List.Add(ret);
            return ret;
        }
        
        /// <summary>
        /// Appends every item of the argument, in its order, directly via List.Add, so none of them
        /// pass through AddToListAndApplyFilters. A null argument throws NullReferenceException at
        /// the GetEnumerator call.
        /// </summary>
        public virtual void AddRange(RegistrationTypeCustomRegistrationEntryCollection RegistrationTypeCustomRegistrationEntryCollection)
        {
            System.Collections.IEnumerator myEnumerator = RegistrationTypeCustomRegistrationEntryCollection.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                RegistrationTypeCustomRegistrationEntry i = ((RegistrationTypeCustomRegistrationEntry)(myEnumerator.Current));
                List.Add(i);
            }
        }
        
        /// <summary>
        /// Contains, Remove and IndexOf all match by Equals through the inner list. IndexOf returns
        /// -1 when nothing matches.
        /// </summary>
        public virtual bool Contains(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            return List.Contains(RegistrationTypeCustomRegistrationEntry);
        }
        
        public virtual void Remove(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            // Removes only the first match. An item that is not in the list makes CollectionBase
            // throw ArgumentException instead of doing nothing.
            List.Remove(RegistrationTypeCustomRegistrationEntry);
        }
        
        /// <summary>
        /// index may run from 0 to Count inclusive, where Count appends; any other value throws
        /// ArgumentOutOfRangeException. The item bypasses AddToListAndApplyFilters.
        /// </summary>
        public virtual void Insert(int index, RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            List.Insert(index, RegistrationTypeCustomRegistrationEntry);
        }
        
        public virtual int IndexOf(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            return List.IndexOf(RegistrationTypeCustomRegistrationEntry);
        }
        
        /// <summary>
        /// Returns the typed enumerator defined below. Because its return type differs, it hides
        /// CollectionBase's GetEnumerator rather than overriding it.
        /// </summary>
        public virtual RegistrationTypeCustomRegistrationEntryCollection.Enumerator GetEnumerator()
        {
            return new RegistrationTypeCustomRegistrationEntryCollection.Enumerator(this);
        }
        
        /// <summary>
        /// The given parent is handed to the base class. The parameterless form below passes null,
        /// and that is the form FromArray uses.
        /// </summary>
        public RegistrationTypeCustomRegistrationEntryCollection(IEmfXML parentObj) : 
                base(parentObj)
        {
        }
        
        public RegistrationTypeCustomRegistrationEntryCollection() : 
                base(null)
        {
        }
        
        /// <summary>
        /// Implements IEmfComplexList by delegating to Add(), so the element comes back already
        /// appended, typed as IEmfXML, and unfiltered.
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return this.Add();
        }
        
        /// <summary>
        /// Reports the element type to the base class as a Type object.
        /// </summary>
        public override Type _GetArrayType()
        {
            return typeof(RegistrationTypeCustomRegistrationEntry);
        }
        
        /// <summary>
        /// Thin typed wrapper over the collection's untyped enumerator; only Current adds anything,
        /// by casting each element.
        /// </summary>
        public class Enumerator : IEnumerator
        {
            private IEnumerator _enumerator;
            
            public Enumerator(RegistrationTypeCustomRegistrationEntryCollection Collection)
            {
                // The cast selects the base class's untyped GetEnumerator. Calling the
                // collection's own typed GetEnumerator here would build another Enumerator, which
                // would call it again, until the stack overflows.
                this._enumerator = ((CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual RegistrationTypeCustomRegistrationEntry Current
            {
                get
                {
                    return ((RegistrationTypeCustomRegistrationEntry)(this._enumerator.Current));
                }
            }

            /// <summary>
            /// Explicit implementation, so callers holding only an IEnumerator still get each
            /// element through the typed getter.
            /// </summary>
            object IEnumerator.Current => Current;

            public virtual void Reset()
            {
                this._enumerator.Reset();
            }
            
            public virtual bool MoveNext()
            {
                return this._enumerator.MoveNext();
            }
        }
        
        /// <summary>
        /// Serializes using the runtime type, so an instance of a subclass is written as that
        /// subclass.
        /// </summary>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Deserializes, then calls _DeserializeFixParents with null, which makes the result a
        /// top-level list with no parent. An object of another type coming back from the serializer
        /// throws InvalidCastException at the cast.
        /// </summary>
        public static RegistrationTypeCustomRegistrationEntryCollection FromXml(string Xml)
        {
            RegistrationTypeCustomRegistrationEntryCollection Obj = ((RegistrationTypeCustomRegistrationEntryCollection)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntryCollection))));
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        
        /// <summary>
        /// Same as the one-argument FromXml, except the options are written to _AltatecOpts before
        /// the parent fix-up, so they are already on the object when that call runs.
        /// </summary>
        public static RegistrationTypeCustomRegistrationEntryCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            RegistrationTypeCustomRegistrationEntryCollection Obj = ((RegistrationTypeCustomRegistrationEntryCollection)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntryCollection))));
            Obj._AltatecOpts = xmlOptions;
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        
        public static RegistrationTypeCustomRegistrationEntryCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
        
        public static RegistrationTypeCustomRegistrationEntryCollection FromLegacyXml(string Xml)
        {
            return null;
        }
    }

    /// <summary>
    /// Same shape as the registration entry list, holding StatusType items.
    /// </summary>
    [System.Serializable()]
    public class StatusTypeCollection : EmfXmlBaseCollection, IEmfComplexList
    {
        public virtual StatusType this[int index]
        {
            get
            {
                return ((StatusType)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }
        
        /// <summary>
        /// For a list holding three statuses this gives a StatusType[3] in list order. A null list
        /// gives null, not an empty array.
        /// </summary>
        public static StatusType[] ToArray(StatusTypeCollection StatusTypeCollection)
        {
            if ((StatusTypeCollection == null))
            {
                return null;
            }
            else
            {
                return ((StatusType[])(StatusTypeCollection.InnerList.ToArray(typeof(StatusType))));
            }
        }
        
        /// <summary>
        /// An empty input array gives an empty, parentless collection. The loop bound comes from
        /// GetLength(0), the length of the array's only dimension.
        /// </summary>
        public static StatusTypeCollection FromArray(StatusType[] Array)
        {
            StatusTypeCollection ret = new StatusTypeCollection();
            if ((Array == null))
            {
                return ret;
            }
            for (int i = 0; (i < Array.GetLength(0)); i = (i + 1))
            {
                ret.Add(Array[i]);
            }
            return ret;
        }
        
        public virtual int Add(StatusType StatusType)
        {
            return base.AddToListAndApplyFilters(StatusType);
        }
        
        public virtual StatusType Add()
        {
            // Appends a fresh StatusType built with this list as its constructor argument. Right
            // after the call, IndexOf on the returned item equals Count - 1.
            StatusType ret = new StatusType(this);
            List.Add(ret);
            return ret;
        }
        
        /// <summary>
        /// Keeps order: if the argument holds s1 then s2, both land after the existing items as s1
        /// then s2.
        /// </summary>
        public virtual void AddRange(StatusTypeCollection StatusTypeCollection)
        {
            System.Collections.IEnumerator myEnumerator = StatusTypeCollection.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                StatusType i = ((StatusType)(myEnumerator.Current));
                List.Add(i);
            }
        }
        
        public virtual bool Contains(StatusType StatusType)
        {
            return List.Contains(StatusType);
        }
        
        public virtual void Remove(StatusType StatusType)
        {
            List.Remove(StatusType);
        }
        
        /// <summary>
        /// Inserting at 0 shifts every existing status up by one slot, so the item that was at
        /// index 0 is now at 1.
        /// </summary>
        public virtual void Insert(int index, StatusType StatusType)
        {
            List.Insert(index, StatusType);
        }
        
        public virtual int IndexOf(StatusType StatusType)
        {
            return List.IndexOf(StatusType);
        }
        
        public virtual StatusTypeCollection.Enumerator GetEnumerator()
        {
            return new StatusTypeCollection.Enumerator(this);
        }
        
        public StatusTypeCollection(IEmfXML parentObj) : 
                base(parentObj)
        {
        }
        
        public StatusTypeCollection() : 
                base(null)
        {
        }
        
        public IEmfXML AddToComplexList()
        {
            return this.Add();
        }
        
        public override Type _GetArrayType()
        {
            return typeof(StatusType);
        }
        
        public class Enumerator : IEnumerator
        {
            private IEnumerator _enumerator;
            
            public Enumerator(StatusTypeCollection Collection)
            {
                this._enumerator = ((CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual StatusType Current
            {
                get
                {
                    return ((StatusType)(this._enumerator.Current));
                }
            }

            object IEnumerator.Current => Current;

            public virtual void Reset()
            {
                this._enumerator.Reset();
            }
            
            public virtual bool MoveNext()
            {
                return this._enumerator.MoveNext();
            }
        }
        
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static StatusTypeCollection FromXml(string Xml)
        {
            StatusTypeCollection Obj = ((StatusTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(StatusTypeCollection))));
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        
        /// <summary>
        /// Storing the options first matters: the fix-up call on the next line runs on an object
        /// that already carries them.
        /// </summary>
        public static StatusTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            StatusTypeCollection Obj = ((StatusTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(StatusTypeCollection))));
            Obj._AltatecOpts = xmlOptions;
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        
        public static StatusTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
        
        public static StatusTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
    }

    /// <summary>
    /// TestRequestType counterpart of the lists above, with the same add paths and XML round trip.
    /// </summary>
    [System.Serializable()]
    public class TestRequestTypeCollection : EmfXmlBaseCollection, IEmfComplexList
    {
        public virtual TestRequestType this[int index]
        {
            get
            {
                return ((TestRequestType)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }
        
        /// <summary>
        /// Uses ArrayList.ToArray(Type), so an element that is not a TestRequestType makes the copy
        /// throw InvalidCastException.
        /// </summary>
        public static TestRequestType[] ToArray(TestRequestTypeCollection TestRequestTypeCollection)
        {
            if ((TestRequestTypeCollection == null))
            {
                return null;
            }
            else
            {
                return ((TestRequestType[])(TestRequestTypeCollection.InnerList.ToArray(typeof(TestRequestType))));
            }
        }
        
        public static TestRequestTypeCollection FromArray(TestRequestType[] Array)
        {
            TestRequestTypeCollection ret = new TestRequestTypeCollection();
            if ((Array == null))
            {
                return ret;
            }
            // For FromArray on two requests, this loop calls Add(item) twice, and each call's
            // result comes from AddToListAndApplyFilters.
            for (int i = 0; (i < Array.GetLength(0)); i = (i + 1))
            {
                ret.Add(Array[i]);
            }
            return ret;
        }
        
        public virtual int Add(TestRequestType TestRequestType)
        {
            return base.AddToListAndApplyFilters(TestRequestType);
        }
        
        public virtual TestRequestType Add()
        {
            TestRequestType ret = new TestRequestType(this);
            List.Add(ret);
            return ret;
        }
        
        /// <summary>
        /// Unlike FromArray, which calls Add(item) per element, this copy skips
        /// AddToListAndApplyFilters for every item.
        /// </summary>
        public virtual void AddRange(TestRequestTypeCollection TestRequestTypeCollection)
        {
            System.Collections.IEnumerator myEnumerator = TestRequestTypeCollection.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                TestRequestType i = ((TestRequestType)(myEnumerator.Current));
                List.Add(i);
            }
        }
        
        public virtual bool Contains(TestRequestType TestRequestType)
        {
            return List.Contains(TestRequestType);
        }
        
        public virtual void Remove(TestRequestType TestRequestType)
        {
            List.Remove(TestRequestType);
        }
        
        public virtual void Insert(int index, TestRequestType TestRequestType)
        {
            List.Insert(index, TestRequestType);
        }
        
        public virtual int IndexOf(TestRequestType TestRequestType)
        {
            return List.IndexOf(TestRequestType);
        }
        
        public virtual TestRequestTypeCollection.Enumerator GetEnumerator()
        {
            return new TestRequestTypeCollection.Enumerator(this);
        }
        
        public TestRequestTypeCollection(IEmfXML parentObj) : 
                base(parentObj)
        {
        }
        
        public TestRequestTypeCollection() : 
                base(null)
        {
        }
        
        /// <summary>
        /// Called through the IEmfComplexList interface. It reaches the same unfiltered Add() path
        /// as a direct call would.
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return this.Add();
        }
        
        public override Type _GetArrayType()
        {
            return typeof(TestRequestType);
        }
        
        public class Enumerator : IEnumerator
        {
            private IEnumerator _enumerator;
            
            public Enumerator(TestRequestTypeCollection Collection)
            {
                this._enumerator = ((CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual TestRequestType Current
            {
                get
                {
                    return ((TestRequestType)(this._enumerator.Current));
                }
            }

            object IEnumerator.Current => Current;

            public virtual void Reset()
            {
                this._enumerator.Reset();
            }
            
            public virtual bool MoveNext()
            {
                return this._enumerator.MoveNext();
            }
        }
        
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static TestRequestTypeCollection FromXml(string Xml)
        {
            TestRequestTypeCollection Obj = ((TestRequestTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(TestRequestTypeCollection))));
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        
        /// <summary>
        /// Options go onto _AltatecOpts before _DeserializeFixParents runs; the one-argument
        /// overload leaves that field untouched.
        /// </summary>
        public static TestRequestTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            TestRequestTypeCollection Obj = ((TestRequestTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(TestRequestTypeCollection))));
            Obj._AltatecOpts = xmlOptions;
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        
        public static TestRequestTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
        
        public static TestRequestTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
    }

    /// <summary>
    /// TypeOfLocationType counterpart of the lists above.
    /// </summary>
    [System.Serializable()]
    public class TypeOfLocationTypeCollection : EmfXmlBaseCollection, IEmfComplexList
    {
        public virtual TypeOfLocationType this[int index]
        {
            get
            {
                return ((TypeOfLocationType)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }
        
        /// <summary>
        /// A collection with zero location types gives a zero-length array. Only a null collection
        /// gives null.
        /// </summary>
        public static TypeOfLocationType[] ToArray(TypeOfLocationTypeCollection TypeOfLocationTypeCollection)
        {
            if ((TypeOfLocationTypeCollection == null))
            {
                return null;
            }
            else
            {
                return ((TypeOfLocationType[])(TypeOfLocationTypeCollection.InnerList.ToArray(typeof(TypeOfLocationType))));
            }
        }
        
        public static TypeOfLocationTypeCollection FromArray(TypeOfLocationType[] Array)
        {
            TypeOfLocationTypeCollection ret = new TypeOfLocationTypeCollection();
            if ((Array == null))
            {
                return ret;
            }
            for (int i = 0; (i < Array.GetLength(0)); i = (i + 1))
            {
                ret.Add(Array[i]);
            }
            return ret;
        }
        
        public virtual int Add(TypeOfLocationType TypeOfLocationType)
        {
            return base.AddToListAndApplyFilters(TypeOfLocationType);
        }
        
        public virtual TypeOfLocationType Add()
        {
            // The new location type receives this list as its constructor argument before it is
            // appended.
            TypeOfLocationType ret = new TypeOfLocationType(this);
            List.Add(ret);
            return ret;
        }
        
        public virtual void AddRange(TypeOfLocationTypeCollection TypeOfLocationTypeCollection)
        {
            System.Collections.IEnumerator myEnumerator = TypeOfLocationTypeCollection.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                TypeOfLocationType i = ((TypeOfLocationType)(myEnumerator.Current));
                List.Add(i);
            }
        }
        
        public virtual bool Contains(TypeOfLocationType TypeOfLocationType)
        {
            return List.Contains(TypeOfLocationType);
        }
        
        public virtual void Remove(TypeOfLocationType TypeOfLocationType)
        {
            List.Remove(TypeOfLocationType);
        }
        
        /// <summary>
        /// Insert(Count, item) behaves like an append, while Insert(Count + 1, item) throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual void Insert(int index, TypeOfLocationType TypeOfLocationType)
        {
            List.Insert(index, TypeOfLocationType);
        }
        
        public virtual int IndexOf(TypeOfLocationType TypeOfLocationType)
        {
            return List.IndexOf(TypeOfLocationType);
        }
        
        public virtual TypeOfLocationTypeCollection.Enumerator GetEnumerator()
        {
            return new TypeOfLocationTypeCollection.Enumerator(this);
        }
        
        public TypeOfLocationTypeCollection(IEmfXML parentObj) : 
                base(parentObj)
        {
        }
        
        public TypeOfLocationTypeCollection() : 
                base(null)
        {
        }
        
        public IEmfXML AddToComplexList()
        {
            return this.Add();
        }
        
        public override Type _GetArrayType()
        {
            return typeof(TypeOfLocationType);
        }
        
        public class Enumerator : IEnumerator
        {
            private IEnumerator _enumerator;
            
            public Enumerator(TypeOfLocationTypeCollection Collection)
            {
                this._enumerator = ((CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual TypeOfLocationType Current
            {
                get
                {
                    return ((TypeOfLocationType)(this._enumerator.Current));
                }
            }

            object IEnumerator.Current => Current;

            public virtual void Reset()
            {
                this._enumerator.Reset();
            }
            
            public virtual bool MoveNext()
            {
                return this._enumerator.MoveNext();
            }
        }
        
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// The result always has _DeserializeFixParents(null) applied before it is returned.
        /// </summary>
        public static TypeOfLocationTypeCollection FromXml(string Xml)
        {
            TypeOfLocationTypeCollection Obj = ((TypeOfLocationTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationTypeCollection))));
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        
        public static TypeOfLocationTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            TypeOfLocationTypeCollection Obj = ((TypeOfLocationTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationTypeCollection))));
            Obj._AltatecOpts = xmlOptions;
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        
        public static TypeOfLocationTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
        
        public static TypeOfLocationTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
    }
}
