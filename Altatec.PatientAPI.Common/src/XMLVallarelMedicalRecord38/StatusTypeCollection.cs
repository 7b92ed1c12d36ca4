/*
 * Provides a typed list of StatusType items over the framework's base collection, itself a
 * CollectionBase, and lets callers turn it into arrays or XML and back. Entries arrive either
 * through Add(item), which passes them to AddToListAndApplyFilters, or through Add(), Insert and
 * AddRange, which use List directly. FromXml deserializes and then always calls
 * _DeserializeFixParents, while the Xml property writes the current contents out.
 */
using System;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [Serializable()]
    public class StatusTypeCollection : EmfXmlBaseCollection, IEmfComplexList {
        
        #region Accessors
        public virtual StatusType this[int index] {
            get {
                return ((StatusType)(List[index]));
            }
            set {
                List[index] = value;
            }
        }
        
        /// <summary>
        /// A collection holding two StatusType items yields a new StatusType[2] in the same order;
        /// a null collection yields null.
        /// </summary>
        public static StatusType[] ToArray(StatusTypeCollection StatusTypeCollection) {
            if ((StatusTypeCollection == null)) {
                return null;
            }
            return ((StatusType[])(StatusTypeCollection.InnerList.ToArray(typeof(StatusType))));
        }
        
        /// <summary>
        /// Never returns null; a null array is treated as no items.
        /// </summary>
        public static StatusTypeCollection FromArray(StatusType[] Array) {
            StatusTypeCollection _collection = new StatusTypeCollection();
            if ((Array == null)) {
                return _collection;
            }
            for (int _i = 0; (_i < Array.GetLength(0)); _i = (_i + 1)) {
                _collection.Add(Array[_i]);
            }
            return _collection;
        }
        
        public virtual int Add(StatusType StatusType) {
            return AddToListAndApplyFilters(StatusType);
        }
        
        public virtual StatusType Add() {
            // Built with this collection as its constructor argument and appended without
            // AddToListAndApplyFilters.
            StatusType new_StatusType = new StatusType(this);
            List.Add(new_StatusType);
            return new_StatusType;
        }
        
        public virtual void AddRange(StatusTypeCollection StatusTypeCollection) {
            System.Collections.IEnumerator enumerator = StatusTypeCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                StatusType StatusType = ((StatusType)(enumerator.Current));
                List.Add(StatusType);
            }
        }
        
        public virtual bool Contains(StatusType StatusType) {
            return List.Contains(StatusType);
        }
        
        public virtual void Remove(StatusType StatusType) {
            // Removes only the first matching entry, found by Equals; a missing entry makes
            // CollectionBase throw ArgumentException.
            List.Remove(StatusType);
        }
        
        public virtual void Insert(int index, StatusType StatusType) {
            // Valid indexes run from 0 to Count, and inserting at Count is the same as appending.
            List.Insert(index, StatusType);
        }
        
        public virtual int IndexOf(StatusType StatusType) {
            return List.IndexOf(StatusType);
        }
        
        /// <summary>
        /// Returns the typed Enumerator so foreach yields StatusType without a cast. It does not
        /// snapshot the list, so changing the list mid-loop makes MoveNext throw
        /// InvalidOperationException.
        /// </summary>
        public virtual Enumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        public StatusTypeCollection(IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public StatusTypeCollection() : 
                base(null) {
        }
        
        public IEmfXML AddToComplexList() {
            return this.Add();
        }
        #endregion
        #region Static Methods
        public override System.Type _GetArrayType() {
            // Must stay the same type that the indexer and ToArray cast to.
            return typeof(StatusType);
        }
        
        public virtual string Xml {
            get {
                // Each read serializes the whole collection again, so cache the string if it is
                // needed repeatedly.
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        #endregion
        #region Static
        public static StatusTypeCollection FromXml(string Xml) {
            StatusTypeCollection data = ((StatusTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(StatusTypeCollection))));
            data._DeserializeFixParents(null);
            return data;
        }
        
        public static StatusTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions) {
            StatusTypeCollection data = ((StatusTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(StatusTypeCollection))));
            // Options are assigned before _DeserializeFixParents is called, so they are already in
            // place when that step runs.
            data._AltatecOpts = xmlOptions;
            data._DeserializeFixParents(null);
            return data;
        }
        
        public static StatusTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            return null;
        }
        
        public static StatusTypeCollection FromLegacyXml(string Xml) {
            return null;
        }
        #endregion
        
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            public Enumerator(StatusTypeCollection Collection) {
                // Bypasses the typed GetEnumerator, which would create another Enumerator instead
                // of returning the underlying one.
                _enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual StatusType Current {
                get {
                    return ((StatusType)(_enumerator.Current));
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
