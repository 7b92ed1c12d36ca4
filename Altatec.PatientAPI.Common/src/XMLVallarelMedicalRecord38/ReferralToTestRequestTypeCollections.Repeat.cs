/*
 * Six typed list classes built on one base collection, one each for referrals, registration
 * history, custom registration entries, statuses, test request headers and test requests, and all
 * six share the same shape. Indexing, adding, inserting, removing and searching all go through the
 * inherited CollectionBase List view. A nested enumerator lets foreach return the element type
 * without casts. The parameterless Add creates each new element with the owning collection passed
 * to its constructor. The XML round trip uses EmfXMLSerializer, and FromXml calls
 * _DeserializeFixParents after parsing. Array helpers are asymmetric: a null collection gives a
 * null array, but a null array gives an empty collection.
 */
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    /// <summary>
    /// Holds ReferralType items. The Enumerator below casts this class to
    /// System.Collections.CollectionBase, so the base chain is a CollectionBase, whose List view
    /// and InnerList ArrayList back every member here.
    /// </summary>
    [System.Serializable()]
    public class ReferralTypeCollection : EmfXmlBaseCollection, IEmfComplexList
    {

        #region EmfCollectionMembers

        /// <summary>
        /// The getter casts the stored object to ReferralType, so an element of another type put in
        /// through untyped code throws InvalidCastException here. Both accessors go through List,
        /// so an index outside 0..Count-1 throws ArgumentOutOfRangeException, and the setter runs
        /// the CollectionBase set hooks.
        /// </summary>
        public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType this[int index]
        {
            get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Copies InnerList into a new ReferralType[] with the same length and order. The array is
        /// separate from the collection, but it holds the same element references. A null
        /// collection gives null; an empty one gives a zero-length array.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType[] ToArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCollection ReferralTypeCollection)
        {
            if (ReferralTypeCollection == null) return null;

            return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType[])ReferralTypeCollection.InnerList.ToArray(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType));
        }

        /// <summary>
        /// Builds a new collection with no parent. A null array gives an empty collection rather
        /// than null, so ToArray(FromArray(null)) returns a zero-length array. Each element goes
        /// through Add(ReferralType) in index order; for a three-item array, elements 0, 1 and 2
        /// are added one after another.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCollection FromArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType[] Array)
        {
            var result = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCollection();
            if (Array == null) return result;
            for (int i = 0; i < Array.GetLength(0); i++) result.Add(Array[i]);

            return result;
        }

        /// <summary>
        /// Appends an existing item through the base's AddToListAndApplyFilters and returns the
        /// index that call reports. Add(), AddRange and Insert in this class call List directly and
        /// skip that step.
        /// </summary>
        public virtual int Add(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType ReferralType)
        {
            return AddToListAndApplyFilters(ReferralType);
        }

        /// <summary>
        /// Creates a ReferralType whose constructor receives this collection, so the item is tied
        /// to it from the start, then appends it with List.Add. The item is returned so the caller
        /// can fill in its fields.
        /// </summary>
        public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType Add()
        {
            var o = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType(this);
            List.Add(o);
            return o;
        }

        /// <summary>
        /// Appends every item of the other collection in its enumeration order. The items are
        /// shared, not copied. A null argument throws NullReferenceException. Passing this same
        /// non-empty instance throws InvalidOperationException on the second MoveNext, because the
        /// ArrayList enumerator rejects a list changed while it is being walked.
        /// </summary>
        public virtual void AddRange(ReferralTypeCollection ReferralTypeCollection)
        {
            var en = ReferralTypeCollection.GetEnumerator();
            while (en.MoveNext())
            {
                var encap = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType)en.Current;
                List.Add(encap);
            }
        }

        /// <summary>
        /// List.Contains compares with Equals, so unless ReferralType overrides Equals, only the
        /// same instance counts as a match.
        /// </summary>
        public virtual bool Contains(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType ReferralType)
        {
            return List.Contains(ReferralType);
        }

        /// <summary>
        /// Removes only the first element equal to the argument. CollectionBase throws
        /// ArgumentException when nothing matches, so check Contains first if the item may be
        /// absent.
        /// </summary>
        public virtual void Remove(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType ReferralType)
        {
            List.Remove(ReferralType);
        }

        /// <summary>
        /// Valid positions run from 0 to Count inclusive, and Count appends at the end. Later
        /// elements shift up by one, so in a four-item list an item at index 2 moves to 3 after
        /// Insert(2, x). Any other index throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual void Insert(int index, Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType ReferralType)
        {
            List.Insert(index, ReferralType);
        }

        /// <summary>
        /// Returns the zero-based position of the first equal element, or -1 when no element
        /// matches.
        /// </summary>
        public virtual int IndexOf(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType ReferralType)
        {
            return List.IndexOf(ReferralType);
        }

        /// <summary>
        /// A thin typed wrapper over the inner list's enumerator, so foreach over the collection
        /// yields ReferralType. It keeps no state beyond the wrapped enumerator.
        /// </summary>
        public class Enumerator : System.Collections.IEnumerator
        {
            /// <summary>
            /// Once the collection is changed after this enumerator is created, the next MoveNext
            /// or Reset throws InvalidOperationException.
            /// </summary>
            System.Collections.IEnumerator _enumerator;

            public Enumerator(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCollection Collection)
            {
                // The cast reaches CollectionBase.GetEnumerator, which this class hides with its
                // typed GetEnumerator. Calling Collection.GetEnumerator() here would build another
                // Enumerator and recurse without end.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

            /// <summary>
            /// Before the first MoveNext, or after MoveNext has returned false, the inner
            /// enumerator throws InvalidOperationException instead of returning an element.
            /// </summary>
            public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType Current { get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType)_enumerator.Current; } }

            /// <summary>
            /// The untyped interface member hands back the same typed object, so non-generic
            /// callers see identical values.
            /// </summary>
            object System.Collections.IEnumerator.Current { get { return Current; } }

            public virtual void Reset()
            {
                _enumerator.Reset();
            }

            /// <summary>
            /// Returns false once every element has been visited, and keeps returning false until
            /// Reset.
            /// </summary>
            public virtual bool MoveNext()
            {
                return _enumerator.MoveNext();
            }
        }

        /// <summary>
        /// Hides the untyped CollectionBase.GetEnumerator. foreach binds to this typed version when
        /// the static type is ReferralTypeCollection, but code holding the object as IEnumerable or
        /// CollectionBase gets the base enumerator.
        /// </summary>
        public virtual ReferralTypeCollection.Enumerator GetEnumerator()
        {
            return new ReferralTypeCollection.Enumerator(this);
        }
        #endregion

        #region EmfComplexCollectionMembers

        /// <summary>
        /// Hands the owning XML object to the base constructor, which keeps it as this collection's
        /// parent.
        /// </summary>
        public ReferralTypeCollection(IEmfXML parentObj)
            : base(parentObj)
        {}

        /// <summary>
        /// Builds a collection with a null parent. FromArray builds its result this way.
        /// </summary>
        public ReferralTypeCollection()
            : base(null)
        {}

        /// <summary>
        /// Adds a new element through Add() and returns it as IEmfXML. Code that works only with
        /// IEmfXML values can then grow the list without naming ReferralType.
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return Add();
        }

        /// <summary>
        /// Tells the base class the element type. Keep it in step with the indexer cast and ToArray
        /// if the element type ever changes.
        /// </summary>
        public override System.Type _GetArrayType()
        {
            return typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType);
        }

        /// <summary>
        /// Serializes the whole collection again on every read. GetType() passes the runtime type,
        /// so a subclass is written as itself.
        /// </summary>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        /// <summary>
        /// Parses the string, casts the result and then calls _DeserializeFixParents with null, so
        /// the collection has no parent. A result of another type throws InvalidCastException at
        /// the cast, and a null result throws NullReferenceException at the fix-up call.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCollection FromXml(string Xml)
        {
            var t = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCollection));
            t._DeserializeFixParents(null);
            return t;
        }

        /// <summary>
        /// Works like the single-argument FromXml, except that xmlOptions is stored in _AltatecOpts
        /// after parsing. The options are therefore set when _DeserializeFixParents runs, but the
        /// parse itself does not receive them.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            var t = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCollection));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }

        /// <summary>
        /// Ignores both arguments and returns null for every input, so callers must handle a null
        /// result.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        /// <summary>
        /// Returns null whatever string is passed in.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        #endregion
    }
}
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    /// <summary>
    /// Follows the same layout as ReferralTypeCollection, but stores RegistrationHistoryType items
    /// in the inherited CollectionBase list.
    /// </summary>
    [System.Serializable()]
    public class RegistrationHistoryTypeCollection : EmfXmlBaseCollection, IEmfComplexList
    {

        #region EmfCollectionMembers

        /// <summary>
        /// Reads cast to RegistrationHistoryType, and writes go through List, so both reject an
        /// index equal to or above Count.
        /// </summary>
        public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType this[int index]
        {
            get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// A null collection gives null. Otherwise InnerList.ToArray builds a
        /// RegistrationHistoryType[] sized to Count; five entries give a five-slot array in list
        /// order.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType[] ToArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryTypeCollection RegistrationHistoryTypeCollection)
        {
            if (RegistrationHistoryTypeCollection == null) return null;

            return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType[])RegistrationHistoryTypeCollection.InnerList.ToArray(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType));
        }

        /// <summary>
        /// A null array returns an empty collection rather than null. Elements go through
        /// Add(RegistrationHistoryType) one at a time in index order, unlike AddRange, which uses
        /// List.Add.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryTypeCollection FromArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType[] Array)
        {
            var result = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryTypeCollection();
            if (Array == null) return result;
            for (int i = 0; i < Array.GetLength(0); i++) result.Add(Array[i]);

            return result;
        }

        /// <summary>
        /// Delegates to the base's AddToListAndApplyFilters and passes back its return value
        /// unchanged.
        /// </summary>
        public virtual int Add(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType RegistrationHistoryType)
        {
            return AddToListAndApplyFilters(RegistrationHistoryType);
        }

        /// <summary>
        /// Each call builds a new RegistrationHistoryType with this collection as its constructor
        /// argument. Two calls append two distinct items, and Count rises by two.
        /// </summary>
        public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType Add()
        {
            var o = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType(this);
            List.Add(o);
            return o;
        }

        /// <summary>
        /// Source items are appended after the existing ones. With three entries here and two in
        /// the source, the source's items end up at indices 3 and 4, in enumeration order.
        /// </summary>
        public virtual void AddRange(RegistrationHistoryTypeCollection RegistrationHistoryTypeCollection)
        {
            var en = RegistrationHistoryTypeCollection.GetEnumerator();
            while (en.MoveNext())
            {
                var encap = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType)en.Current;
                List.Add(encap);
            }
        }

        public virtual bool Contains(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType RegistrationHistoryType)
        {
            return List.Contains(RegistrationHistoryType);
        }

        public virtual void Remove(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType RegistrationHistoryType)
        {
            // A duplicate further along the list stays after the first match is removed. A missing
            // item makes CollectionBase throw ArgumentException.
            List.Remove(RegistrationHistoryType);
        }

        public virtual void Insert(int index, Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType RegistrationHistoryType)
        {
            // Accepts any index from 0 to Count. Insert(0, x) puts the item first and moves every
            // existing entry up one place.
            List.Insert(index, RegistrationHistoryType);
        }

        public virtual int IndexOf(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType RegistrationHistoryType)
        {
            return List.IndexOf(RegistrationHistoryType);
        }

        public class Enumerator : System.Collections.IEnumerator
        {
            System.Collections.IEnumerator _enumerator;

            public Enumerator(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryTypeCollection Collection)
            {
                // Gets the untyped enumerator through CollectionBase, because this class's own
                // GetEnumerator would come straight back into this constructor.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

            /// <summary>
            /// Casts each inner element to RegistrationHistoryType, so an element of another type
            /// in the list throws InvalidCastException when it is reached.
            /// </summary>
            public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType Current { get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType)_enumerator.Current; } }

            object System.Collections.IEnumerator.Current { get { return Current; } }

            public virtual void Reset()
            {
                _enumerator.Reset();
            }

            public virtual bool MoveNext()
            {
                return _enumerator.MoveNext();
            }
        }

        /// <summary>
        /// A new Enumerator is created for each call, so two loops over the collection do not share
        /// a position.
        /// </summary>
        public virtual RegistrationHistoryTypeCollection.Enumerator GetEnumerator()
        {
            return new RegistrationHistoryTypeCollection.Enumerator(this);
        }
        #endregion

        #region EmfComplexCollectionMembers

        /// <summary>
        /// Stores parentObj as the owner through the base constructor, so the collection is
        /// attached to that object.
        /// </summary>
        public RegistrationHistoryTypeCollection(IEmfXML parentObj)
            : base(parentObj)
        {}

        public RegistrationHistoryTypeCollection()
            : base(null)
        {}

        /// <summary>
        /// Returns the new element as IEmfXML, so the caller can add a RegistrationHistoryType
        /// without naming its type.
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return Add();
        }

        /// <summary>
        /// Names RegistrationHistoryType as the element type for the base class.
        /// </summary>
        public override System.Type _GetArrayType()
        {
            return typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType);
        }

        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        /// <summary>
        /// Casts the parsed object to RegistrationHistoryTypeCollection before the parent fix-up.
        /// The fix-up gets null, so the collection itself has no parent.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryTypeCollection FromXml(string Xml)
        {
            var t = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryTypeCollection));
            t._DeserializeFixParents(null);
            return t;
        }

        /// <summary>
        /// Stores the options before the parent fix-up, so _AltatecOpts is already set while
        /// _DeserializeFixParents runs.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            var t = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryTypeCollection));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }

        /// <summary>
        /// Returns null regardless of the Xml and option values passed.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        #endregion
    }
}
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    /// <summary>
    /// A typed list of RegistrationTypeCustomRegistrationEntry items, built exactly like the other
    /// collections here.
    /// </summary>
    [System.Serializable()]
    public class RegistrationTypeCustomRegistrationEntryCollection : EmfXmlBaseCollection, IEmfComplexList
    {

        #region EmfCollectionMembers

        public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry this[int index]
        {
            get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// A non-null collection with no entries gives an empty
        /// RegistrationTypeCustomRegistrationEntry[] rather than null. Only a null argument yields
        /// null.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry[] ToArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntryCollection RegistrationTypeCustomRegistrationEntryCollection)
        {
            if (RegistrationTypeCustomRegistrationEntryCollection == null) return null;

            return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry[])RegistrationTypeCustomRegistrationEntryCollection.InnerList.ToArray(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry));
        }

        /// <summary>
        /// Loops up to GetLength(0), which is the length of this one-dimensional array. Each
        /// element goes through Add, so two elements mean two AddToListAndApplyFilters calls.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntryCollection FromArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry[] Array)
        {
            var result = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntryCollection();
            if (Array == null) return result;
            for (int i = 0; i < Array.GetLength(0); i++) result.Add(Array[i]);

            return result;
        }

        public virtual int Add(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            return AddToListAndApplyFilters(RegistrationTypeCustomRegistrationEntry);
        }

        /// <summary>
        /// The new entry receives this collection in its constructor and is appended at index
        /// Count; in an empty list, the first entry created this way sits at index 0.
        /// </summary>
        public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry Add()
        {
            var o = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry(this);
            List.Add(o);
            return o;
        }

        /// <summary>
        /// Uses List.Add, so none of the items pass through AddToListAndApplyFilters. Call
        /// Add(entry) in a loop instead when that step must run for each item.
        /// </summary>
        public virtual void AddRange(RegistrationTypeCustomRegistrationEntryCollection RegistrationTypeCustomRegistrationEntryCollection)
        {
            var en = RegistrationTypeCustomRegistrationEntryCollection.GetEnumerator();
            while (en.MoveNext())
            {
                var encap = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry)en.Current;
                List.Add(encap);
            }
        }

        /// <summary>
        /// Matching relies on the entry type's Equals, which by default means the same instance.
        /// </summary>
        public virtual bool Contains(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            return List.Contains(RegistrationTypeCustomRegistrationEntry);
        }

        public virtual void Remove(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            // Throws ArgumentException through CollectionBase when the entry is not in the list.
            // Otherwise the first equal entry is removed, and later entries move down one index.
            List.Remove(RegistrationTypeCustomRegistrationEntry);
        }

        public virtual void Insert(int index, Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            List.Insert(index, RegistrationTypeCustomRegistrationEntry);
        }

        public virtual int IndexOf(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
        {
            // Returns -1 for an entry that is not present, which is also the result for a null
            // argument when the list holds no null.
            return List.IndexOf(RegistrationTypeCustomRegistrationEntry);
        }

        public class Enumerator : System.Collections.IEnumerator
        {
            System.Collections.IEnumerator _enumerator;

            public Enumerator(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntryCollection Collection)
            {
                // The cast goes through CollectionBase to avoid this class's typed GetEnumerator,
                // which would construct another Enumerator.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

            /// <summary>
            /// Only valid between a MoveNext that returned true and the next change of position.
            /// </summary>
            public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry Current { get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry)_enumerator.Current; } }

            object System.Collections.IEnumerator.Current { get { return Current; } }

            public virtual void Reset()
            {
                _enumerator.Reset();
            }

            public virtual bool MoveNext()
            {
                return _enumerator.MoveNext();
            }
        }

        /// <summary>
        /// Returned by foreach when the variable's static type is this collection, so the loop
        /// variable is typed without a cast.
        /// </summary>
        public virtual RegistrationTypeCustomRegistrationEntryCollection.Enumerator GetEnumerator()
        {
            return new RegistrationTypeCustomRegistrationEntryCollection.Enumerator(this);
        }
        #endregion

        #region EmfComplexCollectionMembers

        public RegistrationTypeCustomRegistrationEntryCollection(IEmfXML parentObj)
            : base(parentObj)
        {}

        /// <summary>
        /// Builds a collection with no owner; FromArray uses this constructor.
        /// </summary>
        public RegistrationTypeCustomRegistrationEntryCollection()
            : base(null)
        {}

        /// <summary>
        /// Exposes Add() through the IEmfXML return type, for code that does not know
        /// RegistrationTypeCustomRegistrationEntry.
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return Add();
        }

        public override System.Type _GetArrayType()
        {
            return typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntry);
        }

        /// <summary>
        /// Builds the XML string again on each access, so it reflects the collection's contents at
        /// that moment.
        /// </summary>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        /// <summary>
        /// Parses the string, then calls _DeserializeFixParents(null) on the result, so the parsed
        /// collection has no parent. A null parse result fails at that call with
        /// NullReferenceException.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntryCollection FromXml(string Xml)
        {
            var t = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntryCollection)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntryCollection));
            t._DeserializeFixParents(null);
            return t;
        }

        /// <summary>
        /// Assigns xmlOptions only after EmfXMLSerializer.FromXml has returned, so the parse itself
        /// does not receive them.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntryCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            var t = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntryCollection)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntryCollection));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }

        /// <summary>
        /// Ignores its arguments and returns null.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntryCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationTypeCustomRegistrationEntryCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        #endregion
    }
}
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    /// <summary>
    /// Stores StatusType items in the inherited CollectionBase list, using the same members as the
    /// other collections in this file.
    /// </summary>
    [System.Serializable()]
    public class StatusTypeCollection : EmfXmlBaseCollection, IEmfComplexList
    {

        #region EmfCollectionMembers

        /// <summary>
        /// Index 0 is the first status. Using Count as the index throws
        /// ArgumentOutOfRangeException, because List only allows indices up to Count-1.
        /// </summary>
        public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType this[int index]
        {
            get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Returns null only when the collection itself is null. With two statuses, the result is a
        /// two-element StatusType[] holding the same objects.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType[] ToArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusTypeCollection StatusTypeCollection)
        {
            if (StatusTypeCollection == null) return null;

            return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType[])StatusTypeCollection.InnerList.ToArray(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType));
        }

        /// <summary>
        /// Even with a null array, a usable empty StatusTypeCollection comes back, so callers need
        /// no null check on the result.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusTypeCollection FromArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType[] Array)
        {
            var result = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusTypeCollection();
            if (Array == null) return result;
            for (int i = 0; i < Array.GetLength(0); i++) result.Add(Array[i]);

            return result;
        }

        /// <summary>
        /// The return value is whatever AddToListAndApplyFilters reports for this item.
        /// </summary>
        public virtual int Add(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType StatusType)
        {
            return AddToListAndApplyFilters(StatusType);
        }

        /// <summary>
        /// Passes this collection to the StatusType constructor, then appends the new status
        /// directly through List.Add.
        /// </summary>
        public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType Add()
        {
            var o = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType(this);
            List.Add(o);
            return o;
        }

        /// <summary>
        /// Shares the source's StatusType objects instead of copying them, so changes made to one
        /// afterwards are visible through both collections.
        /// </summary>
        public virtual void AddRange(StatusTypeCollection StatusTypeCollection)
        {
            var en = StatusTypeCollection.GetEnumerator();
            while (en.MoveNext())
            {
                var encap = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType)en.Current;
                List.Add(encap);
            }
        }

        public virtual bool Contains(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType StatusType)
        {
            return List.Contains(StatusType);
        }

        public virtual void Remove(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType StatusType)
        {
            List.Remove(StatusType);
        }

        /// <summary>
        /// An index from 0 to Count is accepted, and Count is the same as appending. This path also
        /// uses List directly rather than the add-and-filter step.
        /// </summary>
        public virtual void Insert(int index, Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType StatusType)
        {
            List.Insert(index, StatusType);
        }

        /// <summary>
        /// Returns -1 when no equal status is present.
        /// </summary>
        public virtual int IndexOf(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType StatusType)
        {
            return List.IndexOf(StatusType);
        }

        public class Enumerator : System.Collections.IEnumerator
        {
            System.Collections.IEnumerator _enumerator;

            public Enumerator(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusTypeCollection Collection)
            {
                // Wraps CollectionBase's enumerator, which walks the inner ArrayList in index
                // order.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

            /// <summary>
            /// Casts each inner element to StatusType as it is read.
            /// </summary>
            public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType Current { get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType)_enumerator.Current; } }

            object System.Collections.IEnumerator.Current { get { return Current; } }

            public virtual void Reset()
            {
                _enumerator.Reset();
            }

            public virtual bool MoveNext()
            {
                return _enumerator.MoveNext();
            }
        }

        /// <summary>
        /// Each foreach gets a new Enumerator positioned before the first status.
        /// </summary>
        public virtual StatusTypeCollection.Enumerator GetEnumerator()
        {
            return new StatusTypeCollection.Enumerator(this);
        }
        #endregion

        #region EmfComplexCollectionMembers

        /// <summary>
        /// Passes the owning object to the base, which records it as this collection's parent.
        /// </summary>
        public StatusTypeCollection(IEmfXML parentObj)
            : base(parentObj)
        {}

        public StatusTypeCollection()
            : base(null)
        {}

        /// <summary>
        /// Creates and appends a new StatusType via Add(), returning it as IEmfXML.
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return Add();
        }

        public override System.Type _GetArrayType()
        {
            return typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusType);
        }

        /// <summary>
        /// Sends the runtime type to ToXml, so a class derived from StatusTypeCollection is
        /// serialized under its own type.
        /// </summary>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        /// <summary>
        /// Casts the parse result to StatusTypeCollection, then calls _DeserializeFixParents with
        /// null, so the collection is the top of the restored hierarchy.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusTypeCollection FromXml(string Xml)
        {
            var t = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusTypeCollection));
            t._DeserializeFixParents(null);
            return t;
        }

        /// <summary>
        /// The options are stored after parsing and before the parent fix-up, so only that later
        /// step can see them on the collection.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            var t = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusTypeCollection));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }

        /// <summary>
        /// Returns null for every input.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StatusTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        #endregion
    }
}
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    /// <summary>
    /// Holds TestRequestHeaderType items in the inherited CollectionBase list, with the same typed
    /// wrappers as its sibling collections.
    /// </summary>
    [System.Serializable()]
    public class TestRequestHeaderTypeCollection : EmfXmlBaseCollection, IEmfComplexList
    {

        #region EmfCollectionMembers

        /// <summary>
        /// The getter's cast relies on every stored element being a TestRequestHeaderType, and the
        /// setter routes through List and its CollectionBase hooks.
        /// </summary>
        public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType this[int index]
        {
            get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// A new TestRequestHeaderType[] is built from InnerList. Resizing the returned array does
        /// not affect the collection.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType[] ToArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderTypeCollection TestRequestHeaderTypeCollection)
        {
            if (TestRequestHeaderTypeCollection == null) return null;

            return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType[])TestRequestHeaderTypeCollection.InnerList.ToArray(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType));
        }

        /// <summary>
        /// Returns an empty, parentless collection for a null array. Otherwise it adds each header
        /// in index order through Add(TestRequestHeaderType).
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderTypeCollection FromArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType[] Array)
        {
            var result = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderTypeCollection();
            if (Array == null) return result;
            for (int i = 0; i < Array.GetLength(0); i++) result.Add(Array[i]);

            return result;
        }

        public virtual int Add(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType TestRequestHeaderType)
        {
            return AddToListAndApplyFilters(TestRequestHeaderType);
        }

        /// <summary>
        /// Hands this collection to the TestRequestHeaderType constructor before appending, so the
        /// header is linked to this list from creation.
        /// </summary>
        public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType Add()
        {
            var o = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType(this);
            List.Add(o);
            return o;
        }

        /// <summary>
        /// Reads the source through its typed enumerator. The cast on each item is redundant with
        /// the typed Current, but harmless.
        /// </summary>
        public virtual void AddRange(TestRequestHeaderTypeCollection TestRequestHeaderTypeCollection)
        {
            var en = TestRequestHeaderTypeCollection.GetEnumerator();
            while (en.MoveNext())
            {
                var encap = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType)en.Current;
                List.Add(encap);
            }
        }

        public virtual bool Contains(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType TestRequestHeaderType)
        {
            return List.Contains(TestRequestHeaderType);
        }

        /// <summary>
        /// Removing a header that is not present throws ArgumentException from CollectionBase.
        /// </summary>
        public virtual void Remove(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType TestRequestHeaderType)
        {
            List.Remove(TestRequestHeaderType);
        }

        public virtual void Insert(int index, Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType TestRequestHeaderType)
        {
            List.Insert(index, TestRequestHeaderType);
        }

        public virtual int IndexOf(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType TestRequestHeaderType)
        {
            return List.IndexOf(TestRequestHeaderType);
        }

        public class Enumerator : System.Collections.IEnumerator
        {
            System.Collections.IEnumerator _enumerator;

            /// <summary>
            /// Builds the enumerator from the CollectionBase view, since this class's own
            /// GetEnumerator would return a new wrapper and never reach the list.
            /// </summary>
            public Enumerator(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderTypeCollection Collection)
            {
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

            public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType Current { get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType)_enumerator.Current; } }

            object System.Collections.IEnumerator.Current { get { return Current; } }

            public virtual void Reset()
            {
                _enumerator.Reset();
            }

            /// <summary>
            /// Throws InvalidOperationException if the collection changed after this enumerator was
            /// created.
            /// </summary>
            public virtual bool MoveNext()
            {
                return _enumerator.MoveNext();
            }
        }

        public virtual TestRequestHeaderTypeCollection.Enumerator GetEnumerator()
        {
            return new TestRequestHeaderTypeCollection.Enumerator(this);
        }
        #endregion

        #region EmfComplexCollectionMembers

        /// <summary>
        /// Owner-aware constructor; the base receives parentObj as the collection's parent.
        /// </summary>
        public TestRequestHeaderTypeCollection(IEmfXML parentObj)
            : base(parentObj)
        {}

        public TestRequestHeaderTypeCollection()
            : base(null)
        {}

        /// <summary>
        /// Adds a header through Add() and returns it without exposing TestRequestHeaderType to the
        /// caller.
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return Add();
        }

        /// <summary>
        /// Tells the base that the list holds TestRequestHeaderType elements.
        /// </summary>
        public override System.Type _GetArrayType()
        {
            return typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType);
        }

        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        /// <summary>
        /// Casts the parsed object to this collection type. A different type throws
        /// InvalidCastException before any parent fix-up happens.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderTypeCollection FromXml(string Xml)
        {
            var t = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderTypeCollection));
            t._DeserializeFixParents(null);
            return t;
        }

        /// <summary>
        /// Sets _AltatecOpts on the new collection, then calls _DeserializeFixParents with null.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            var t = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderTypeCollection));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }

        /// <summary>
        /// Returns null whatever is passed.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        #endregion
    }
}
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    /// <summary>
    /// Typed collection of TestRequestType items, using the same CollectionBase-backed pattern as
    /// the classes above.
    /// </summary>
    [System.Serializable()]
    public class TestRequestTypeCollection : EmfXmlBaseCollection, IEmfComplexList
    {

        #region EmfCollectionMembers

        /// <summary>
        /// Casting through the indexer fails with InvalidCastException for any element that is not
        /// a TestRequestType.
        /// </summary>
        public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType this[int index]
        {
            get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Null in, null out. An empty list gives an empty TestRequestType[] of length 0.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType[] ToArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestTypeCollection TestRequestTypeCollection)
        {
            if (TestRequestTypeCollection == null) return null;

            return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType[])TestRequestTypeCollection.InnerList.ToArray(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType));
        }

        /// <summary>
        /// Three requests in the array produce three Add(TestRequestType) calls in index order on a
        /// collection with no parent.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestTypeCollection FromArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType[] Array)
        {
            var result = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestTypeCollection();
            if (Array == null) return result;
            for (int i = 0; i < Array.GetLength(0); i++) result.Add(Array[i]);

            return result;
        }

        public virtual int Add(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType TestRequestType)
        {
            return AddToListAndApplyFilters(TestRequestType);
        }

        /// <summary>
        /// The new TestRequestType gets this collection as its constructor argument and is appended
        /// at the end, at index Count before the call.
        /// </summary>
        public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType Add()
        {
            var o = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType(this);
            List.Add(o);
            return o;
        }

        /// <summary>
        /// Appends all items of the other collection after the current ones without the filter
        /// step; a null source throws NullReferenceException.
        /// </summary>
        public virtual void AddRange(TestRequestTypeCollection TestRequestTypeCollection)
        {
            var en = TestRequestTypeCollection.GetEnumerator();
            while (en.MoveNext())
            {
                var encap = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType)en.Current;
                List.Add(encap);
            }
        }

        public virtual bool Contains(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType TestRequestType)
        {
            return List.Contains(TestRequestType);
        }

        /// <summary>
        /// Removes the first equal request, or throws ArgumentException if there is none.
        /// </summary>
        public virtual void Remove(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType TestRequestType)
        {
            List.Remove(TestRequestType);
        }

        /// <summary>
        /// Inserting at Count is the same as appending, while any index above Count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual void Insert(int index, Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType TestRequestType)
        {
            List.Insert(index, TestRequestType);
        }

        public virtual int IndexOf(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType TestRequestType)
        {
            return List.IndexOf(TestRequestType);
        }

        public class Enumerator : System.Collections.IEnumerator
        {
            System.Collections.IEnumerator _enumerator;

            /// <summary>
            /// Reaches the base enumerator through the CollectionBase cast, which avoids recursion
            /// into this class's typed GetEnumerator.
            /// </summary>
            public Enumerator(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestTypeCollection Collection)
            {
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

            public virtual Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType Current { get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType)_enumerator.Current; } }

            object System.Collections.IEnumerator.Current { get { return Current; } }

            public virtual void Reset()
            {
                _enumerator.Reset();
            }

            public virtual bool MoveNext()
            {
                return _enumerator.MoveNext();
            }
        }

        /// <summary>
        /// Gives foreach a TestRequestType-typed enumerator over the current contents.
        /// </summary>
        public virtual TestRequestTypeCollection.Enumerator GetEnumerator()
        {
            return new TestRequestTypeCollection.Enumerator(this);
        }
        #endregion

        #region EmfComplexCollectionMembers

        /// <summary>
        /// Stores parentObj as the owner through the base constructor.
        /// </summary>
        public TestRequestTypeCollection(IEmfXML parentObj)
            : base(parentObj)
        {}

        public TestRequestTypeCollection()
            : base(null)
        {}

        /// <summary>
        /// Adds a TestRequestType via Add() and returns it typed as IEmfXML.
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return Add();
        }

        public override System.Type _GetArrayType()
        {
            return typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType);
        }

        /// <summary>
        /// Calls ToXml with GetType() each time the property is read.
        /// </summary>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        /// <summary>
        /// Parses, casts, and then calls _DeserializeFixParents(null); a null parse result makes
        /// that call throw NullReferenceException.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestTypeCollection FromXml(string Xml)
        {
            var t = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestTypeCollection));
            t._DeserializeFixParents(null);
            return t;
        }

        /// <summary>
        /// Options are attached to the parsed collection before the parent fix-up runs.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            var t = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestTypeCollection));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }

        /// <summary>
        /// Returns null and ignores both parameters.
        /// </summary>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        #endregion
    }
}
