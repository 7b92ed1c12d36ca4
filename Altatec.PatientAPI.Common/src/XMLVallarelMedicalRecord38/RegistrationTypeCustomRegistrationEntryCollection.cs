/*
 * Wraps RegistrationTypeCustomRegistrationEntry items in a strongly typed list whose storage is
 * the CollectionBase inside the framework base class. List is used for hooked access, and
 * InnerList only for the array copy. Adding comes in two forms: Add(item) forwards to
 * AddToListAndApplyFilters and returns its value, while Add() builds a fresh entry with this
 * collection as its constructor argument. FromArray, ToArray, Xml and FromXml convert between this
 * list and arrays or XML text, with FromXml finishing by calling _DeserializeFixParents. A nested
 * Enumerator casts each element on the way out.
 */
using System;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [Serializable()]
    public class RegistrationTypeCustomRegistrationEntryCollection : EmfXmlBaseCollection, IEmfComplexList {
        
        #region Accessors
        /// <summary>
        /// The getter casts to RegistrationTypeCustomRegistrationEntry. The setter replaces the
        /// slot through List without calling AddToListAndApplyFilters.
        /// </summary>
        public virtual RegistrationTypeCustomRegistrationEntry this[int index] {
            get {
                return ((RegistrationTypeCustomRegistrationEntry)(List[index]));
            }
            set {
                List[index] = value;
            }
        }
        
        /// <summary>
        /// Null in gives null out. Otherwise InnerList.ToArray copies every element, in list order,
        /// into a new typed array of length Count.
        /// </summary>
        public static RegistrationTypeCustomRegistrationEntry[] ToArray(RegistrationTypeCustomRegistrationEntryCollection RegistrationTypeCustomRegistrationEntryCollection) {
            if ((RegistrationTypeCustomRegistrationEntryCollection == null)) {
                return null;
            }
            return ((RegistrationTypeCustomRegistrationEntry[])(RegistrationTypeCustomRegistrationEntryCollection.InnerList.ToArray(typeof(RegistrationTypeCustomRegistrationEntry))));
        }
        
        /// <summary>
        /// Always returns a collection built with the parameterless constructor, so it has a null
        /// parent. For a null array, that collection is simply empty.
        /// </summary>
        public static RegistrationTypeCustomRegistrationEntryCollection FromArray(RegistrationTypeCustomRegistrationEntry[] Array) {
            RegistrationTypeCustomRegistrationEntryCollection _collection = new RegistrationTypeCustomRegistrationEntryCollection();
            if ((Array == null)) {
                return _collection;
            }
            for (int _i = 0; (_i < Array.GetLength(0)); _i = (_i + 1)) {
                _collection.Add(Array[_i]);
            }
            return _collection;
        }
        
        public virtual int Add(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry) {
            return AddToListAndApplyFilters(RegistrationTypeCustomRegistrationEntry);
        }
        
        /// <summary>
        /// The returned entry is already in the list, at index Count-1 after the call, and callers
        /// fill its fields in place.
        /// </summary>
        public virtual RegistrationTypeCustomRegistrationEntry Add() {
            RegistrationTypeCustomRegistrationEntry new_RegistrationTypeCustomRegistrationEntry = new RegistrationTypeCustomRegistrationEntry(this);
            List.Add(new_RegistrationTypeCustomRegistrationEntry);
            return new_RegistrationTypeCustomRegistrationEntry;
        }
        
        public virtual void AddRange(RegistrationTypeCustomRegistrationEntryCollection RegistrationTypeCustomRegistrationEntryCollection) {
            // Entries are appended in source order through List.Add, skipping
            // AddToListAndApplyFilters.
            System.Collections.IEnumerator enumerator = RegistrationTypeCustomRegistrationEntryCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry = ((RegistrationTypeCustomRegistrationEntry)(enumerator.Current));
                List.Add(RegistrationTypeCustomRegistrationEntry);
            }
        }
        
        public virtual bool Contains(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry) {
            // Contains and IndexOf search with the entry type's Equals, as ArrayList does; IndexOf
            // returns -1 when the entry is absent.
            return List.Contains(RegistrationTypeCustomRegistrationEntry);
        }
        
        public virtual void Remove(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry) {
            List.Remove(RegistrationTypeCustomRegistrationEntry);
        }
        
        public virtual void Insert(int index, RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry) {
            List.Insert(index, RegistrationTypeCustomRegistrationEntry);
        }
        
        public virtual int IndexOf(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry) {
            return List.IndexOf(RegistrationTypeCustomRegistrationEntry);
        }
        
        public virtual Enumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        /// <summary>
        /// Gives the collection a parent object at construction; the parameterless overload below
        /// passes null instead.
        /// </summary>
        public RegistrationTypeCustomRegistrationEntryCollection(IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public RegistrationTypeCustomRegistrationEntryCollection() : 
                base(null) {
        }
        
        /// <summary>
        /// Satisfies IEmfComplexList by delegating to Add(), so a new entry is created and appended
        /// exactly as that method does.
        /// </summary>
        public IEmfXML AddToComplexList() {
            return this.Add();
        }
        #endregion
        #region Static Methods
        public override System.Type _GetArrayType() {
            return typeof(RegistrationTypeCustomRegistrationEntry);
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        #endregion
        #region Static
        public static RegistrationTypeCustomRegistrationEntryCollection FromXml(string Xml) {
            // The serializer's result is cast straight to this type, then passed to
            // _DeserializeFixParents with a null parent before it is returned.
            RegistrationTypeCustomRegistrationEntryCollection data = ((RegistrationTypeCustomRegistrationEntryCollection)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntryCollection))));
            data._DeserializeFixParents(null);
            return data;
        }
        
        public static RegistrationTypeCustomRegistrationEntryCollection FromXml(string Xml, EmfXmlOptions xmlOptions) {
            // Same as the single-argument overload, except that xmlOptions is stored in
            // _AltatecOpts between parsing and the _DeserializeFixParents call.
            RegistrationTypeCustomRegistrationEntryCollection data = ((RegistrationTypeCustomRegistrationEntryCollection)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntryCollection))));
            data._AltatecOpts = xmlOptions;
            data._DeserializeFixParents(null);
            return data;
        }
        
        public static RegistrationTypeCustomRegistrationEntryCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            return null;
        }
        
        public static RegistrationTypeCustomRegistrationEntryCollection FromLegacyXml(string Xml) {
            return null;
        }
        #endregion
        
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            public Enumerator(RegistrationTypeCustomRegistrationEntryCollection Collection) {
                // Holds CollectionBase's own enumerator; the Reset and MoveNext calls below
                // forward to it unchanged.
                _enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            /// <summary>
            /// Casts the current element to the entry type. Reading it before the first MoveNext or
            /// after the end throws InvalidOperationException from the inner enumerator.
            /// </summary>
            public virtual RegistrationTypeCustomRegistrationEntry Current {
                get {
                    return ((RegistrationTypeCustomRegistrationEntry)(_enumerator.Current));
                }
            }
            
            object System.Collections.IEnumerator.Current {
                get {
                    return this.Current;
                }
            }
            
            public virtual void Reset() {
                _enumerator.Reset();
            }
            
            public virtual bool MoveNext() {
                return _enumerator.MoveNext();
            }
        }
    }
}
