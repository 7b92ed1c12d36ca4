/*
 * Holds RegistrationHistoryType items in a typed wrapper over the framework's
 * CollectionBase-derived base list. Single items go in through Add(item), which delegates to the
 * base's AddToListAndApplyFilters, while Add(), Insert, AddRange and the indexer setter write to
 * List directly. Conversions run through static helpers: ToArray and FromArray for arrays, and the
 * Xml property and FromXml for text, where reading is followed by _DeserializeFixParents. The
 * nested Enumerator wraps the base enumerator to return typed items.
 */
using System;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [Serializable()]
    public class RegistrationHistoryTypeCollection : EmfXmlBaseCollection, IEmfComplexList {
        
        #region Accessors
        /// <summary>
        /// Both get and set go through CollectionBase.List, so an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException. For example, on a list of 2 items, this[2] throws.
        /// </summary>
        public virtual RegistrationHistoryType this[int index] {
            get {
                return ((RegistrationHistoryType)(List[index]));
            }
            set {
                List[index] = value;
            }
        }
        
        public static RegistrationHistoryType[] ToArray(RegistrationHistoryTypeCollection RegistrationHistoryTypeCollection) {
            if ((RegistrationHistoryTypeCollection == null)) {
                return null;
            }
            // ArrayList.ToArray(Type) allocates a fresh array, so replacing slots in the returned
            // array does not change the collection.
            return ((RegistrationHistoryType[])(RegistrationHistoryTypeCollection.InnerList.ToArray(typeof(RegistrationHistoryType))));
        }
        
        public static RegistrationHistoryTypeCollection FromArray(RegistrationHistoryType[] Array) {
            RegistrationHistoryTypeCollection _collection = new RegistrationHistoryTypeCollection();
            if ((Array == null)) {
                return _collection;
            }
            // GetLength(0) is the element count of the one-dimensional array. For three elements,
            // indexes 0, 1 and 2 are passed to Add(item) in that order.
            for (int _i = 0; (_i < Array.GetLength(0)); _i = (_i + 1)) {
                _collection.Add(Array[_i]);
            }
            return _collection;
        }
        
        /// <summary>
        /// This is the only add path that goes through AddToListAndApplyFilters. FromArray uses it
        /// too, so items built from arrays get the same treatment.
        /// </summary>
        public virtual int Add(RegistrationHistoryType RegistrationHistoryType) {
            return AddToListAndApplyFilters(RegistrationHistoryType);
        }
        
        public virtual RegistrationHistoryType Add() {
            // The new item receives this collection as its constructor argument, which items
            // supplied to Add(item), Insert or AddRange do not.
            RegistrationHistoryType new_RegistrationHistoryType = new RegistrationHistoryType(this);
            List.Add(new_RegistrationHistoryType);
            return new_RegistrationHistoryType;
        }
        
        public virtual void AddRange(RegistrationHistoryTypeCollection RegistrationHistoryTypeCollection) {
            System.Collections.IEnumerator enumerator = RegistrationHistoryTypeCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                RegistrationHistoryType RegistrationHistoryType = ((RegistrationHistoryType)(enumerator.Current));
                List.Add(RegistrationHistoryType);
            }
        }
        
        public virtual bool Contains(RegistrationHistoryType RegistrationHistoryType) {
            return List.Contains(RegistrationHistoryType);
        }
        
        public virtual void Remove(RegistrationHistoryType RegistrationHistoryType) {
            List.Remove(RegistrationHistoryType);
        }
        
        public virtual void Insert(int index, RegistrationHistoryType RegistrationHistoryType) {
            // The index may equal Count, which appends. Anything below 0 or above Count makes
            // CollectionBase throw ArgumentOutOfRangeException.
            List.Insert(index, RegistrationHistoryType);
        }
        
        public virtual int IndexOf(RegistrationHistoryType RegistrationHistoryType) {
            return List.IndexOf(RegistrationHistoryType);
        }
        
        public virtual Enumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        public RegistrationHistoryTypeCollection(IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public RegistrationHistoryTypeCollection() : 
                base(null) {
        }
        
        public IEmfXML AddToComplexList() {
            return this.Add();
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// Reports RegistrationHistoryType to the base class as the element type; it must match the
        /// casts in the indexer and ToArray.
        /// </summary>
        public override System.Type _GetArrayType() {
            return typeof(RegistrationHistoryType);
        }
        
        public virtual string Xml {
            get {
                // Serializes with the runtime type from GetType(), so a derived collection is
                // written as that derived type.
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        #endregion
        #region Static
        public static RegistrationHistoryTypeCollection FromXml(string Xml) {
            RegistrationHistoryTypeCollection data = ((RegistrationHistoryTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationHistoryTypeCollection))));
            data._DeserializeFixParents(null);
            return data;
        }
        
        public static RegistrationHistoryTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions) {
            // Parses first, then stores the options, then calls _DeserializeFixParents with null,
            // so that call runs with the options already set.
            RegistrationHistoryTypeCollection data = ((RegistrationHistoryTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationHistoryTypeCollection))));
            data._AltatecOpts = xmlOptions;
            data._DeserializeFixParents(null);
            return data;
        }
        
        public static RegistrationHistoryTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            return null;
        }
        
        public static RegistrationHistoryTypeCollection FromLegacyXml(string Xml) {
            return null;
        }
        #endregion
        
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            public Enumerator(RegistrationHistoryTypeCollection Collection) {
                // The cast targets CollectionBase.GetEnumerator; the collection's own
                // GetEnumerator would just create another Enumerator here.
                _enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual RegistrationHistoryType Current {
                get {
                    return ((RegistrationHistoryType)(_enumerator.Current));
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
