/*
 * Typed, XML-serializable list wrappers for six record element types, each built on
 * EmfXmlBaseCollection and exposed to the framework through IEmfComplexList. Every collection
 * keeps its items in the inherited CollectionBase list and casts them on the way out. The typed
 * indexer, ToArray and the nested Enumerator therefore depend on that list holding only the
 * element type. Items enter through Add(item), which routes through AddToListAndApplyFilters, or
 * through Add(), AddRange, Insert and the indexer setter, which write to base.List directly. The
 * Xml property and the static FromXml methods convert a whole collection to and from text through
 * EmfXMLSerializer, and each read ends with a _DeserializeFixParents call.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System;
    
    
    /// <summary>
    /// Collection of LocationTypeGPLinkCode entries; the five collections after it repeat this
    /// layout member for member, so a change made here usually has to be made in all six classes.
    /// </summary>
    [System.SerializableAttribute()]
    public class LocationTypeGPLinkCodeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList {
        
        /// <summary>
        /// Reads cast the stored object back to LocationTypeGPLinkCode, so a foreign object in the
        /// underlying list shows up here as InvalidCastException; writes replace the slot in place
        /// and skip AddToListAndApplyFilters.
        /// </summary>
        public virtual LocationTypeGPLinkCode this[int index] {
            get {
                return ((LocationTypeGPLinkCode)(base.List[index]));
            }
            set {
                base.List[index] = value;
            }
        }
        
        /// <summary>
        /// Static so that a null collection can be passed in: null gives null, while an empty
        /// collection gives a zero-length array. InnerList.ToArray(Type) builds an array of the
        /// element type in list order, which is why the cast to LocationTypeGPLinkCode[] holds;
        /// three stored items give a three-element array with the item at index 0 first.
        /// </summary>
        public static LocationTypeGPLinkCode[] ToArray(LocationTypeGPLinkCodeCollection LocationTypeGPLinkCodeCollection) {
            if ((LocationTypeGPLinkCodeCollection == null)) {
                return null;
            }
            else {
                return ((LocationTypeGPLinkCode[])(LocationTypeGPLinkCodeCollection.InnerList.ToArray(typeof(LocationTypeGPLinkCode))));
            }
        }
        
        /// <summary>
        /// Treats null the opposite way to ToArray: a null array yields an empty collection with a
        /// null parent instead of null, so ToArray(FromArray(null)) is a zero-length array. Each
        /// element goes through Add(item), and so through AddToListAndApplyFilters; the indexes it
        /// returns are discarded.
        /// </summary>
        public static LocationTypeGPLinkCodeCollection FromArray(LocationTypeGPLinkCode[] Array) {
            LocationTypeGPLinkCodeCollection c = new LocationTypeGPLinkCodeCollection();
            if ((Array == null)) {
                return c;
            }
            else {
                for (int i = 0; (i < Array.GetLength(0)); i = (i + 1)) {
                    c.Add(Array[i]);
                }
                return c;
            }
        }
        
        /// <summary>
        /// Returns whatever index AddToListAndApplyFilters reports. This is the only member of the
        /// class that calls that method directly; FromArray reaches it by calling this overload.
        /// </summary>
        public virtual int Add(LocationTypeGPLinkCode LocationTypeGPLinkCode) {
            return (base.AddToListAndApplyFilters(LocationTypeGPLinkCode));
        }
        
        /// <summary>
        /// Builds the new entry with this collection as its constructor argument, appends it
        /// straight to base.List and returns the same instance, so the caller fills in a child that
        /// is already stored.
        /// </summary>
        public virtual LocationTypeGPLinkCode Add() {
            LocationTypeGPLinkCode LocationTypeGPLinkCode = new LocationTypeGPLinkCode(this);
            base.List.Add(LocationTypeGPLinkCode);
            return LocationTypeGPLinkCode;
        }
        
        /// <summary>
        /// Appends the source items in their order straight to base.List, without
        /// AddToListAndApplyFilters. A null source throws NullReferenceException at GetEnumerator.
        /// Passing this collection to itself grows the list while it is being enumerated, and the
        /// ArrayList enumerator behind CollectionBase rejects that with InvalidOperationException.
        /// </summary>
        public virtual void AddRange(LocationTypeGPLinkCodeCollection LocationTypeGPLinkCodeCollection) {
            System.Collections.IEnumerator enumerator = LocationTypeGPLinkCodeCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                LocationTypeGPLinkCode LocationTypeGPLinkCode = ((LocationTypeGPLinkCode)(enumerator.Current));
                base.List.Add(LocationTypeGPLinkCode);
            }
        }
        
        /// <summary>
        /// Matches by Object.Equals through the list, so unless LocationTypeGPLinkCode overrides
        /// Equals only the identical instance is found.
        /// </summary>
        public virtual bool Contains(LocationTypeGPLinkCode LocationTypeGPLinkCode) {
            return base.List.Contains(LocationTypeGPLinkCode);
        }
        
        public virtual void Remove(LocationTypeGPLinkCode LocationTypeGPLinkCode) {
            base.List.Remove(LocationTypeGPLinkCode);
        }
        
        /// <summary>
        /// index may run from 0 through Count. With two items, Insert(2, x) appends and Insert(1,
        /// x) places x between them; no filtering or duplicate check runs.
        /// </summary>
        public virtual void Insert(int index, LocationTypeGPLinkCode LocationTypeGPLinkCode) {
            base.List.Insert(index, LocationTypeGPLinkCode);
        }
        
        public virtual int IndexOf(LocationTypeGPLinkCode LocationTypeGPLinkCode) {
            return base.List.IndexOf(LocationTypeGPLinkCode);
        }
        
        /// <summary>
        /// Hides the non-generic CollectionBase.GetEnumerator behind one that returns the typed
        /// Enumerator, so foreach yields LocationTypeGPLinkCode values without casts at the call
        /// site.
        /// </summary>
        public virtual Enumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        /// <summary>
        /// The given parent object goes to the base constructor; Add() later hands this collection,
        /// not that parent, to each new entry.
        /// </summary>
        public LocationTypeGPLinkCodeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        /// <summary>
        /// Starts with a null parent; FromArray builds its result through this constructor.
        /// </summary>
        public LocationTypeGPLinkCodeCollection() : 
                base(null) {
        }
        
        /// <summary>
        /// IEmfComplexList entry point: it delegates to Add(), so the framework receives a fresh
        /// child that is already appended, typed only as IEmfXML.
        /// </summary>
        public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
            return Add();
        }
        
        /// <summary>
        /// Reports LocationTypeGPLinkCode as the element type to the base class, which is the same
        /// type ToArray converts to.
        /// </summary>
        public override System.Type _GetArrayType() {
            return typeof(LocationTypeGPLinkCode);
        }
        
        /// <summary>
        /// Serializes with GetType() rather than a fixed type, so an instance of a subclass is
        /// written as its own runtime type. Every read of the property produces a new string.
        /// </summary>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// The serializer's result is cast to this collection type, so XML describing another type
        /// fails with InvalidCastException, and a null result fails with NullReferenceException at
        /// the _DeserializeFixParents call, which runs with null before the collection is returned.
        /// </summary>
        public static LocationTypeGPLinkCodeCollection FromXml(string Xml) {
            LocationTypeGPLinkCodeCollection _result = ((LocationTypeGPLinkCodeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCodeCollection))));
            _result._DeserializeFixParents(null);
            return _result;
        }
        
        /// <summary>
        /// Parses exactly like the one-argument overload; xmlOptions is not given to the
        /// serializer. It is stored in _AltatecOpts before _DeserializeFixParents runs, so the
        /// options are already in place during that call.
        /// </summary>
        public static LocationTypeGPLinkCodeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            LocationTypeGPLinkCodeCollection _result = ((LocationTypeGPLinkCodeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCodeCollection))));
            _result._AltatecOpts = xmlOptions;
            _result._DeserializeFixParents(null);
            return _result;
        }

        public static LocationTypeGPLinkCodeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            return null;
        }

        public static LocationTypeGPLinkCodeCollection FromLegacyXml(string Xml) {
            return null;
        }
        
        /// <summary>
        /// Typed wrapper over the list's own enumerator. It reads the live list, not a copy, so
        /// adding or removing items after it is created makes the next MoveNext throw
        /// InvalidOperationException.
        /// </summary>
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            public Enumerator(LocationTypeGPLinkCodeCollection Collection) {
                // The cast to CollectionBase selects the base GetEnumerator. Calling
                // Collection.GetEnumerator() here would reach the typed method, which constructs
                // another Enumerator, and the two would recurse until the stack overflows.
                this._enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            /// <summary>
            /// Valid only after MoveNext has returned true; before the first call or after the end,
            /// the inner enumerator throws InvalidOperationException.
            /// </summary>
            public virtual LocationTypeGPLinkCode Current {
                get {
                    return ((LocationTypeGPLinkCode)(this._enumerator.Current));
                }
            }
            
            /// <summary>
            /// The non-generic interface member forwards to the typed property, so both views
            /// return the same object and cast the same way.
            /// </summary>
            object System.Collections.IEnumerator.Current {
                get {
                    return this.Current;
                }
            }
            
            /// <summary>
            /// Moves back to before the first item, so MoveNext must be called again before Current
            /// is read.
            /// </summary>
            public virtual void Reset() {
                this._enumerator.Reset();
            }
            
            public virtual bool MoveNext() {
                return this._enumerator.MoveNext();
            }
        }
    }
    
    /// <summary>
    /// Collection of MedicationType entries. It follows the LocationTypeGPLinkCode collection
    /// above, including the split between the filtered Add(item) and the direct-list add paths.
    /// </summary>
    [System.SerializableAttribute()]
    public class MedicationTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList {
        
        /// <summary>
        /// The setter accepts any MedicationType, including one taken from another collection; the
        /// stored object is not re-created with this collection as its constructor argument, as it
        /// would be through Add().
        /// </summary>
        public virtual MedicationType this[int index] {
            get {
                return ((MedicationType)(base.List[index]));
            }
            set {
                base.List[index] = value;
            }
        }
        
        /// <summary>
        /// Produces an independent array: reordering or replacing its slots leaves the collection
        /// unchanged, though the MedicationType objects themselves are shared with the collection.
        /// </summary>
        public static MedicationType[] ToArray(MedicationTypeCollection MedicationTypeCollection) {
            if ((MedicationTypeCollection == null)) {
                return null;
            }
            else {
                return ((MedicationType[])(MedicationTypeCollection.InnerList.ToArray(typeof(MedicationType))));
            }
        }
        
        /// <summary>
        /// Array.GetLength(0) is the length of the single dimension, so a four-element array is
        /// walked with i from 0 to 3, adding in array order.
        /// </summary>
        public static MedicationTypeCollection FromArray(MedicationType[] Array) {
            MedicationTypeCollection c = new MedicationTypeCollection();
            if ((Array == null)) {
                return c;
            }
            else {
                for (int i = 0; (i < Array.GetLength(0)); i = (i + 1)) {
                    c.Add(Array[i]);
                }
                return c;
            }
        }
        
        public virtual int Add(MedicationType MedicationType) {
            return (base.AddToListAndApplyFilters(MedicationType));
        }
        
        /// <summary>
        /// Unlike Add(MedicationType), this path never calls AddToListAndApplyFilters, so an entry
        /// created here is always appended, whatever filters the base applies.
        /// </summary>
        public virtual MedicationType Add() {
            MedicationType MedicationType = new MedicationType(this);
            base.List.Add(MedicationType);
            return MedicationType;
        }
        
        /// <summary>
        /// The source is read through its typed Enumerator, so each Current is already a
        /// MedicationType and the cast only restates the type for the local variable.
        /// </summary>
        public virtual void AddRange(MedicationTypeCollection MedicationTypeCollection) {
            System.Collections.IEnumerator enumerator = MedicationTypeCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                MedicationType MedicationType = ((MedicationType)(enumerator.Current));
                base.List.Add(MedicationType);
            }
        }
        
        public virtual bool Contains(MedicationType MedicationType) {
            return base.List.Contains(MedicationType);
        }
        
        /// <summary>
        /// Removes the first entry equal to the argument under Object.Equals; a second reference to
        /// the same MedicationType stored later in the list stays.
        /// </summary>
        public virtual void Remove(MedicationType MedicationType) {
            base.List.Remove(MedicationType);
        }
        
        public virtual void Insert(int index, MedicationType MedicationType) {
            base.List.Insert(index, MedicationType);
        }
        
        /// <summary>
        /// Gives the position of the first match, or -1 when the list holds no equal item.
        /// </summary>
        public virtual int IndexOf(MedicationType MedicationType) {
            return base.List.IndexOf(MedicationType);
        }
        
        public virtual Enumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        /// <summary>
        /// Used when this list belongs to an owning object; the parameterless constructor below
        /// leaves that parent null.
        /// </summary>
        public MedicationTypeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public MedicationTypeCollection() : 
                base(null) {
        }
        
        /// <summary>
        /// Because this returns the result of Add(), the list's Count grows by one before the
        /// framework sees the new MedicationType.
        /// </summary>
        public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
            return Add();
        }
        
        public override System.Type _GetArrayType() {
            return typeof(MedicationType);
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Passes the concrete collection type to the serializer, so the returned object can be
        /// cast directly and then has _DeserializeFixParents applied with a null argument.
        /// </summary>
        public static MedicationTypeCollection FromXml(string Xml) {
            MedicationTypeCollection _result = ((MedicationTypeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeCollection))));
            _result._DeserializeFixParents(null);
            return _result;
        }
        
        /// <summary>
        /// Same parse and null-argument _DeserializeFixParents call as the overload above; the only
        /// difference is that _AltatecOpts is set first.
        /// </summary>
        public static MedicationTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicationTypeCollection _result = ((MedicationTypeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeCollection))));
            _result._AltatecOpts = xmlOptions;
            _result._DeserializeFixParents(null);
            return _result;
        }

        public static MedicationTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            return null;
        }

        public static MedicationTypeCollection FromLegacyXml(string Xml) {
            return null;
        }
        
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            public Enumerator(MedicationTypeCollection Collection) {
                // Enumerates the base list directly; the typed GetEnumerator of
                // MedicationTypeCollection is bypassed to avoid constructing Enumerator objects in
                // an endless loop.
                this._enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            /// <summary>
            /// Casting here means the element type is checked one item at a time during
            /// enumeration, not when the enumerator is created.
            /// </summary>
            public virtual MedicationType Current {
                get {
                    return ((MedicationType)(this._enumerator.Current));
                }
            }
            
            object System.Collections.IEnumerator.Current {
                get {
                    return this.Current;
                }
            }
            
            public virtual void Reset() {
                this._enumerator.Reset();
            }
            
            public virtual bool MoveNext() {
                return this._enumerator.MoveNext();
            }
        }
    }
    
    /// <summary>
    /// Collection of MixtureItemType entries, with the same member set and the same add, search and
    /// XML behaviour as the collections above.
    /// </summary>
    [System.SerializableAttribute()]
    public class MixtureItemTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList {
        
        public virtual MixtureItemType this[int index] {
            get {
                return ((MixtureItemType)(base.List[index]));
            }
            set {
                base.List[index] = value;
            }
        }
        
        /// <summary>
        /// Empty versus null matters to callers: an empty MixtureItemTypeCollection gives an array
        /// of length 0, and only a null reference gives null.
        /// </summary>
        public static MixtureItemType[] ToArray(MixtureItemTypeCollection MixtureItemTypeCollection) {
            if ((MixtureItemTypeCollection == null)) {
                return null;
            }
            else {
                return ((MixtureItemType[])(MixtureItemTypeCollection.InnerList.ToArray(typeof(MixtureItemType))));
            }
        }
        
        /// <summary>
        /// Each array slot, null slots included, is passed to Add(MixtureItemType), so what happens
        /// to a null element is decided by AddToListAndApplyFilters.
        /// </summary>
        public static MixtureItemTypeCollection FromArray(MixtureItemType[] Array) {
            MixtureItemTypeCollection c = new MixtureItemTypeCollection();
            if ((Array == null)) {
                return c;
            }
            else {
                for (int i = 0; (i < Array.GetLength(0)); i = (i + 1)) {
                    c.Add(Array[i]);
                }
                return c;
            }
        }
        
        public virtual int Add(MixtureItemType MixtureItemType) {
            return (base.AddToListAndApplyFilters(MixtureItemType));
        }
        
        /// <summary>
        /// The new MixtureItemType is constructed with this collection as its argument before it is
        /// appended, so it exists with that argument even if the caller never fills it in.
        /// </summary>
        public virtual MixtureItemType Add() {
            MixtureItemType MixtureItemType = new MixtureItemType(this);
            base.List.Add(MixtureItemType);
            return MixtureItemType;
        }
        
        /// <summary>
        /// No duplicate check is made: adding a collection whose items are already present stores
        /// second references to the same objects.
        /// </summary>
        public virtual void AddRange(MixtureItemTypeCollection MixtureItemTypeCollection) {
            System.Collections.IEnumerator enumerator = MixtureItemTypeCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                MixtureItemType MixtureItemType = ((MixtureItemType)(enumerator.Current));
                base.List.Add(MixtureItemType);
            }
        }
        
        public virtual bool Contains(MixtureItemType MixtureItemType) {
            return base.List.Contains(MixtureItemType);
        }
        
        public virtual void Remove(MixtureItemType MixtureItemType) {
            base.List.Remove(MixtureItemType);
        }
        
        /// <summary>
        /// Items at index and after move up by one position, so indexes previously read from
        /// IndexOf can no longer be trusted.
        /// </summary>
        public virtual void Insert(int index, MixtureItemType MixtureItemType) {
            base.List.Insert(index, MixtureItemType);
        }
        
        public virtual int IndexOf(MixtureItemType MixtureItemType) {
            return base.List.IndexOf(MixtureItemType);
        }
        
        /// <summary>
        /// Each call returns a fresh Enumerator positioned before the first MixtureItemType.
        /// </summary>
        public virtual Enumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        public MixtureItemTypeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public MixtureItemTypeCollection() : 
                base(null) {
        }
        
        public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
            return Add();
        }
        
        /// <summary>
        /// Keeps the base class and ToArray agreeing on MixtureItemType as the single element type
        /// of this list.
        /// </summary>
        public override System.Type _GetArrayType() {
            return typeof(MixtureItemType);
        }
        
        /// <summary>
        /// The text is produced by EmfXMLSerializer.ToXml for the runtime type; this property adds
        /// no caching or processing of its own.
        /// </summary>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MixtureItemTypeCollection FromXml(string Xml) {
            MixtureItemTypeCollection _result = ((MixtureItemTypeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemTypeCollection))));
            _result._DeserializeFixParents(null);
            return _result;
        }
        
        /// <summary>
        /// The xmlOptions reach the collection only through _AltatecOpts, after parsing has
        /// finished; the parse itself uses the same serializer call as the plain overload.
        /// </summary>
        public static MixtureItemTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MixtureItemTypeCollection _result = ((MixtureItemTypeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemTypeCollection))));
            _result._AltatecOpts = xmlOptions;
            _result._DeserializeFixParents(null);
            return _result;
        }

        public static MixtureItemTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            return null;
        }

        public static MixtureItemTypeCollection FromLegacyXml(string Xml) {
            return null;
        }
        
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            /// <summary>
            /// The cast relies on MixtureItemTypeCollection deriving from CollectionBase through
            /// EmfXmlBaseCollection, and reaches the base enumerator over the inner list.
            /// </summary>
            public Enumerator(MixtureItemTypeCollection Collection) {
                this._enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual MixtureItemType Current {
                get {
                    return ((MixtureItemType)(this._enumerator.Current));
                }
            }
            
            object System.Collections.IEnumerator.Current {
                get {
                    return this.Current;
                }
            }
            
            public virtual void Reset() {
                this._enumerator.Reset();
            }
            
            /// <summary>
            /// Returns false once past the last MixtureItemType, and throws
            /// InvalidOperationException if the list changed after this enumerator was created.
            /// </summary>
            public virtual bool MoveNext() {
                return this._enumerator.MoveNext();
            }
        }
    }
    
    /// <summary>
    /// Collection of MixtureTypeConstituents entries, following the same pattern as the collections
    /// above.
    /// </summary>
    [System.SerializableAttribute()]
    public class MixtureTypeConstituentsCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList {
        
        /// <summary>
        /// An index outside 0 to Count - 1 makes the base list throw ArgumentOutOfRangeException,
        /// for reads and writes alike.
        /// </summary>
        public virtual MixtureTypeConstituents this[int index] {
            get {
                return ((MixtureTypeConstituents)(base.List[index]));
            }
            set {
                base.List[index] = value;
            }
        }
        
        /// <summary>
        /// The array is built through InnerList, the ArrayList under CollectionBase, so its order
        /// matches enumeration order.
        /// </summary>
        public static MixtureTypeConstituents[] ToArray(MixtureTypeConstituentsCollection MixtureTypeConstituentsCollection) {
            if ((MixtureTypeConstituentsCollection == null)) {
                return null;
            }
            else {
                return ((MixtureTypeConstituents[])(MixtureTypeConstituentsCollection.InnerList.ToArray(typeof(MixtureTypeConstituents))));
            }
        }
        
        /// <summary>
        /// Two calls with the same array build two separate collections that hold the same
        /// MixtureTypeConstituents objects.
        /// </summary>
        public static MixtureTypeConstituentsCollection FromArray(MixtureTypeConstituents[] Array) {
            MixtureTypeConstituentsCollection c = new MixtureTypeConstituentsCollection();
            if ((Array == null)) {
                return c;
            }
            else {
                for (int i = 0; (i < Array.GetLength(0)); i = (i + 1)) {
                    c.Add(Array[i]);
                }
                return c;
            }
        }
        
        public virtual int Add(MixtureTypeConstituents MixtureTypeConstituents) {
            return (base.AddToListAndApplyFilters(MixtureTypeConstituents));
        }
        
        /// <summary>
        /// This is the path AddToComplexList uses, so entries the framework creates while reading
        /// XML are appended here without the filtering step.
        /// </summary>
        public virtual MixtureTypeConstituents Add() {
            MixtureTypeConstituents MixtureTypeConstituents = new MixtureTypeConstituents(this);
            base.List.Add(MixtureTypeConstituents);
            return MixtureTypeConstituents;
        }
        
        /// <summary>
        /// Items are appended at the end in the source collection's order; the source collection is
        /// left unchanged.
        /// </summary>
        public virtual void AddRange(MixtureTypeConstituentsCollection MixtureTypeConstituentsCollection) {
            System.Collections.IEnumerator enumerator = MixtureTypeConstituentsCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                MixtureTypeConstituents MixtureTypeConstituents = ((MixtureTypeConstituents)(enumerator.Current));
                base.List.Add(MixtureTypeConstituents);
            }
        }
        
        /// <summary>
        /// Returns true when IndexOf would return a value of 0 or more, since both use the same
        /// Object.Equals search.
        /// </summary>
        public virtual bool Contains(MixtureTypeConstituents MixtureTypeConstituents) {
            return base.List.Contains(MixtureTypeConstituents);
        }
        
        public virtual void Remove(MixtureTypeConstituents MixtureTypeConstituents) {
            base.List.Remove(MixtureTypeConstituents);
        }
        
        public virtual void Insert(int index, MixtureTypeConstituents MixtureTypeConstituents) {
            base.List.Insert(index, MixtureTypeConstituents);
        }
        
        public virtual int IndexOf(MixtureTypeConstituents MixtureTypeConstituents) {
            return base.List.IndexOf(MixtureTypeConstituents);
        }
        
        /// <summary>
        /// Typed counterpart of the base enumerator; it is used both by foreach and by AddRange on
        /// a source collection of this type.
        /// </summary>
        public virtual Enumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        public MixtureTypeConstituentsCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public MixtureTypeConstituentsCollection() : 
                base(null) {
        }
        
        /// <summary>
        /// Returns the new MixtureTypeConstituents as IEmfXML, so the framework fills it through
        /// that interface rather than through its concrete type.
        /// </summary>
        public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
            return Add();
        }
        
        public override System.Type _GetArrayType() {
            return typeof(MixtureTypeConstituents);
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Parses a standalone MixtureTypeConstituentsCollection document; the result has a null
        /// parent argument applied in _DeserializeFixParents.
        /// </summary>
        public static MixtureTypeConstituentsCollection FromXml(string Xml) {
            MixtureTypeConstituentsCollection _result = ((MixtureTypeConstituentsCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituentsCollection))));
            _result._DeserializeFixParents(null);
            return _result;
        }
        
        /// <summary>
        /// As with the other collections, only this overload leaves _AltatecOpts set from the
        /// caller; the single-argument FromXml does not assign it.
        /// </summary>
        public static MixtureTypeConstituentsCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MixtureTypeConstituentsCollection _result = ((MixtureTypeConstituentsCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituentsCollection))));
            _result._AltatecOpts = xmlOptions;
            _result._DeserializeFixParents(null);
            return _result;
        }

        public static MixtureTypeConstituentsCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            return null;
        }

        public static MixtureTypeConstituentsCollection FromLegacyXml(string Xml) {
            return null;
        }
        
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            /// <summary>
            /// Holds the base list's enumerator for its whole lifetime; Reset and MoveNext simply
            /// pass through to it.
            /// </summary>
            public Enumerator(MixtureTypeConstituentsCollection Collection) {
                this._enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual MixtureTypeConstituents Current {
                get {
                    return ((MixtureTypeConstituents)(this._enumerator.Current));
                }
            }
            
            object System.Collections.IEnumerator.Current {
                get {
                    return this.Current;
                }
            }
            
            public virtual void Reset() {
                this._enumerator.Reset();
            }
            
            public virtual bool MoveNext() {
                return this._enumerator.MoveNext();
            }
        }
    }
    
    /// <summary>
    /// Collection of NoteType entries, built like the collections above.
    /// </summary>
    [System.SerializableAttribute()]
    public class NoteTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList {
        
        public virtual NoteType this[int index] {
            get {
                return ((NoteType)(base.List[index]));
            }
            set {
                base.List[index] = value;
            }
        }
        
        /// <summary>
        /// The instance state is read only through InnerList, so this works the same for a
        /// collection with or without a parent.
        /// </summary>
        public static NoteType[] ToArray(NoteTypeCollection NoteTypeCollection) {
            if ((NoteTypeCollection == null)) {
                return null;
            }
            else {
                return ((NoteType[])(NoteTypeCollection.InnerList.ToArray(typeof(NoteType))));
            }
        }
        
        /// <summary>
        /// The result never carries a parent: it comes from the parameterless constructor, and its
        /// entries keep the arguments they were constructed with.
        /// </summary>
        public static NoteTypeCollection FromArray(NoteType[] Array) {
            NoteTypeCollection c = new NoteTypeCollection();
            if ((Array == null)) {
                return c;
            }
            else {
                for (int i = 0; (i < Array.GetLength(0)); i = (i + 1)) {
                    c.Add(Array[i]);
                }
                return c;
            }
        }
        
        /// <summary>
        /// Only this overload offers a return value giving where the NoteType ended up; Add()
        /// returns the object instead of an index.
        /// </summary>
        public virtual int Add(NoteType NoteType) {
            return (base.AddToListAndApplyFilters(NoteType));
        }
        
        public virtual NoteType Add() {
            NoteType NoteType = new NoteType(this);
            base.List.Add(NoteType);
            return NoteType;
        }
        
        /// <summary>
        /// Enumerating the source uses that collection's typed Enumerator, which reads its live
        /// list, so the source must not change while this runs.
        /// </summary>
        public virtual void AddRange(NoteTypeCollection NoteTypeCollection) {
            System.Collections.IEnumerator enumerator = NoteTypeCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                NoteType NoteType = ((NoteType)(enumerator.Current));
                base.List.Add(NoteType);
            }
        }
        
        public virtual bool Contains(NoteType NoteType) {
            return base.List.Contains(NoteType);
        }
        
        /// <summary>
        /// Removal shifts the following NoteType entries down by one, so Count shrinks and later
        /// indexes change.
        /// </summary>
        public virtual void Remove(NoteType NoteType) {
            base.List.Remove(NoteType);
        }
        
        public virtual void Insert(int index, NoteType NoteType) {
            base.List.Insert(index, NoteType);
        }
        
        public virtual int IndexOf(NoteType NoteType) {
            return base.List.IndexOf(NoteType);
        }
        
        public virtual Enumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        /// <summary>
        /// Passing an owning object here is what distinguishes a nested note list from one created
        /// by FromArray or the parameterless constructor.
        /// </summary>
        public NoteTypeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public NoteTypeCollection() : 
                base(null) {
        }
        
        public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
            return Add();
        }
        
        /// <summary>
        /// The base receives typeof(NoteType) as the element type of this list.
        /// </summary>
        public override System.Type _GetArrayType() {
            return typeof(NoteType);
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Reading and writing go through the same EmfXMLSerializer, with ToXml in the Xml property
        /// and FromXml here, each given the collection type.
        /// </summary>
        public static NoteTypeCollection FromXml(string Xml) {
            NoteTypeCollection _result = ((NoteTypeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NoteTypeCollection))));
            _result._DeserializeFixParents(null);
            return _result;
        }
        
        public static NoteTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            NoteTypeCollection _result = ((NoteTypeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NoteTypeCollection))));
            _result._AltatecOpts = xmlOptions;
            _result._DeserializeFixParents(null);
            return _result;
        }

        public static NoteTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            return null;
        }

        public static NoteTypeCollection FromLegacyXml(string Xml) {
            return null;
        }
        
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            /// <summary>
            /// The explicit CollectionBase cast is required: NoteTypeCollection's own GetEnumerator
            /// would construct a new Enumerator instead of returning the underlying one.
            /// </summary>
            public Enumerator(NoteTypeCollection Collection) {
                this._enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual NoteType Current {
                get {
                    return ((NoteType)(this._enumerator.Current));
                }
            }
            
            object System.Collections.IEnumerator.Current {
                get {
                    return this.Current;
                }
            }
            
            public virtual void Reset() {
                this._enumerator.Reset();
            }
            
            public virtual bool MoveNext() {
                return this._enumerator.MoveNext();
            }
        }
    }
    
    /// <summary>
    /// Collection of PathologyInvestigationType entries, the last of the six collections, laid out
    /// the same way as the others.
    /// </summary>
    [System.SerializableAttribute()]
    public class PathologyInvestigationTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList {
        
        public virtual PathologyInvestigationType this[int index] {
            get {
                return ((PathologyInvestigationType)(base.List[index]));
            }
            set {
                base.List[index] = value;
            }
        }
        
        /// <summary>
        /// With two stored items, the result is a two-element PathologyInvestigationType array in
        /// the same order, holding the same objects.
        /// </summary>
        public static PathologyInvestigationType[] ToArray(PathologyInvestigationTypeCollection PathologyInvestigationTypeCollection) {
            if ((PathologyInvestigationTypeCollection == null)) {
                return null;
            }
            else {
                return ((PathologyInvestigationType[])(PathologyInvestigationTypeCollection.InnerList.ToArray(typeof(PathologyInvestigationType))));
            }
        }
        
        /// <summary>
        /// Round-trips with ToArray for non-null input: FromArray(ToArray(c)) holds the same items
        /// in order, each re-added through Add(PathologyInvestigationType).
        /// </summary>
        public static PathologyInvestigationTypeCollection FromArray(PathologyInvestigationType[] Array) {
            PathologyInvestigationTypeCollection c = new PathologyInvestigationTypeCollection();
            if ((Array == null)) {
                return c;
            }
            else {
                for (int i = 0; (i < Array.GetLength(0)); i = (i + 1)) {
                    c.Add(Array[i]);
                }
                return c;
            }
        }
        
        public virtual int Add(PathologyInvestigationType PathologyInvestigationType) {
            return (base.AddToListAndApplyFilters(PathologyInvestigationType));
        }
        
        /// <summary>
        /// The returned PathologyInvestigationType is the stored instance, so changes made to it
        /// after this call are visible through the collection.
        /// </summary>
        public virtual PathologyInvestigationType Add() {
            PathologyInvestigationType PathologyInvestigationType = new PathologyInvestigationType(this);
            base.List.Add(PathologyInvestigationType);
            return PathologyInvestigationType;
        }
        
        /// <summary>
        /// Items pass into base.List unfiltered, in contrast to FromArray, which adds each one
        /// through Add(PathologyInvestigationType).
        /// </summary>
        public virtual void AddRange(PathologyInvestigationTypeCollection PathologyInvestigationTypeCollection) {
            System.Collections.IEnumerator enumerator = PathologyInvestigationTypeCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                PathologyInvestigationType PathologyInvestigationType = ((PathologyInvestigationType)(enumerator.Current));
                base.List.Add(PathologyInvestigationType);
            }
        }
        
        public virtual bool Contains(PathologyInvestigationType PathologyInvestigationType) {
            return base.List.Contains(PathologyInvestigationType);
        }
        
        public virtual void Remove(PathologyInvestigationType PathologyInvestigationType) {
            base.List.Remove(PathologyInvestigationType);
        }
        
        /// <summary>
        /// Adds at a chosen position, appending when index equals Count; like Add() and AddRange,
        /// it writes to base.List directly.
        /// </summary>
        public virtual void Insert(int index, PathologyInvestigationType PathologyInvestigationType) {
            base.List.Insert(index, PathologyInvestigationType);
        }
        
        public virtual int IndexOf(PathologyInvestigationType PathologyInvestigationType) {
            return base.List.IndexOf(PathologyInvestigationType);
        }
        
        public virtual Enumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        public PathologyInvestigationTypeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public PathologyInvestigationTypeCollection() : 
                base(null) {
        }
        
        /// <summary>
        /// The framework's route for creating list children during processing: the new
        /// PathologyInvestigationType is appended before it is returned.
        /// </summary>
        public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
            return Add();
        }
        
        public override System.Type _GetArrayType() {
            return typeof(PathologyInvestigationType);
        }
        
        /// <summary>
        /// Returns the full collection as XML text through EmfXMLSerializer.ToXml, typed by the
        /// runtime class of this instance.
        /// </summary>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PathologyInvestigationTypeCollection FromXml(string Xml) {
            PathologyInvestigationTypeCollection _result = ((PathologyInvestigationTypeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationTypeCollection))));
            _result._DeserializeFixParents(null);
            return _result;
        }
        
        /// <summary>
        /// _AltatecOpts is assigned before the _DeserializeFixParents call, so those options are
        /// already stored on the collection while that call runs.
        /// </summary>
        public static PathologyInvestigationTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyInvestigationTypeCollection _result = ((PathologyInvestigationTypeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationTypeCollection))));
            _result._AltatecOpts = xmlOptions;
            _result._DeserializeFixParents(null);
            return _result;
        }

        public static PathologyInvestigationTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            return null;
        }

        public static PathologyInvestigationTypeCollection FromLegacyXml(string Xml) {
            return null;
        }
        
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            public Enumerator(PathologyInvestigationTypeCollection Collection) {
                this._enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            /// <summary>
            /// The value comes from the base list's enumerator and is cast to
            /// PathologyInvestigationType for each item as it is read.
            /// </summary>
            public virtual PathologyInvestigationType Current {
                get {
                    return ((PathologyInvestigationType)(this._enumerator.Current));
                }
            }
            
            object System.Collections.IEnumerator.Current {
                get {
                    return this.Current;
                }
            }
            
            /// <summary>
            /// After Reset the enumerator again sits before the first item, so MoveNext must run
            /// before Current is valid.
            /// </summary>
            public virtual void Reset() {
                this._enumerator.Reset();
            }
            
            public virtual bool MoveNext() {
                return this._enumerator.MoveNext();
            }
        }
    }
}
