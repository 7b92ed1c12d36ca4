/*
 * Collects TestRequestHeaderType items in a typed list layered on CollectionBase through the
 * framework's base collection, so List handles element access and InnerList serves the array copy.
 * Add(item) is the path that runs AddToListAndApplyFilters, and FromArray builds on it, while
 * Add(), Insert and AddRange write to List directly. Serialization goes out through the Xml
 * property and back in through FromXml, which parses, stores options when given, and then calls
 * _DeserializeFixParents. A nested Enumerator provides typed iteration.
 */
using System;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [Serializable()]
    public class TestRequestHeaderTypeCollection : EmfXmlBaseCollection, IEmfComplexList {
        
        #region Accessors
        /// <summary>
        /// The getter casts the stored object to TestRequestHeaderType, and the setter writes
        /// through List, bypassing AddToListAndApplyFilters. Out-of-range indexes throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual TestRequestHeaderType this[int index] {
            get {
                return ((TestRequestHeaderType)(List[index]));
            }
            set {
                List[index] = value;
            }
        }
        
        /// <summary>
        /// Returns null for a null collection and a zero-length array for an empty one, so callers
        /// must handle both.
        /// </summary>
        public static TestRequestHeaderType[] ToArray(TestRequestHeaderTypeCollection TestRequestHeaderTypeCollection) {
            if ((TestRequestHeaderTypeCollection == null)) {
                return null;
            }
            return ((TestRequestHeaderType[])(TestRequestHeaderTypeCollection.InnerList.ToArray(typeof(TestRequestHeaderType))));
        }
        
        /// <summary>
        /// A null array gives an empty collection; otherwise each element is passed to Add(item) in
        /// index order.
        /// </summary>
        public static TestRequestHeaderTypeCollection FromArray(TestRequestHeaderType[] Array) {
            TestRequestHeaderTypeCollection _collection = new TestRequestHeaderTypeCollection();
            if ((Array == null)) {
                return _collection;
            }
            for (int _i = 0; (_i < Array.GetLength(0)); _i = (_i + 1)) {
                _collection.Add(Array[_i]);
            }
            return _collection;
        }
        
        public virtual int Add(TestRequestHeaderType TestRequestHeaderType) {
            return AddToListAndApplyFilters(TestRequestHeaderType);
        }
        
        public virtual TestRequestHeaderType Add() {
            // Passes this collection to the new header's constructor, appends it, and hands it
            // back for the caller to populate.
            TestRequestHeaderType new_TestRequestHeaderType = new TestRequestHeaderType(this);
            List.Add(new_TestRequestHeaderType);
            return new_TestRequestHeaderType;
        }
        
        public virtual void AddRange(TestRequestHeaderTypeCollection TestRequestHeaderTypeCollection) {
            // If the argument is this very collection, appending during enumeration makes MoveNext
            // throw InvalidOperationException.
            System.Collections.IEnumerator enumerator = TestRequestHeaderTypeCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                TestRequestHeaderType TestRequestHeaderType = ((TestRequestHeaderType)(enumerator.Current));
                List.Add(TestRequestHeaderType);
            }
        }
        
        public virtual bool Contains(TestRequestHeaderType TestRequestHeaderType) {
            // Uses Equals, as ArrayList.Contains does, so the result depends on how the item type
            // compares.
            return List.Contains(TestRequestHeaderType);
        }
        
        public virtual void Remove(TestRequestHeaderType TestRequestHeaderType) {
            List.Remove(TestRequestHeaderType);
        }
        
        public virtual void Insert(int index, TestRequestHeaderType TestRequestHeaderType) {
            List.Insert(index, TestRequestHeaderType);
        }
        
        /// <summary>
        /// Returns the zero-based position of the first match, or -1 when the item is absent.
        /// </summary>
        public virtual int IndexOf(TestRequestHeaderType TestRequestHeaderType) {
            return List.IndexOf(TestRequestHeaderType);
        }
        
        public virtual Enumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        public TestRequestHeaderTypeCollection(IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        /// <summary>
        /// Parameterless form with a null parent; FromArray creates its result through it.
        /// </summary>
        public TestRequestHeaderTypeCollection() : 
                base(null) {
        }
        
        /// <summary>
        /// Interface hook that creates and appends one empty header through Add() and returns it
        /// typed as IEmfXML.
        /// </summary>
        public IEmfXML AddToComplexList() {
            return this.Add();
        }
        #endregion
        #region Static Methods
        public override System.Type _GetArrayType() {
            return typeof(TestRequestHeaderType);
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        #endregion
        #region Static
        /// <summary>
        /// Deserializes, then calls _DeserializeFixParents with null before returning, so callers
        /// receive the collection after that step has run.
        /// </summary>
        public static TestRequestHeaderTypeCollection FromXml(string Xml) {
            TestRequestHeaderTypeCollection data = ((TestRequestHeaderTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(TestRequestHeaderTypeCollection))));
            data._DeserializeFixParents(null);
            return data;
        }
        
        public static TestRequestHeaderTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions) {
            TestRequestHeaderTypeCollection data = ((TestRequestHeaderTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(TestRequestHeaderTypeCollection))));
            data._AltatecOpts = xmlOptions;
            data._DeserializeFixParents(null);
            return data;
        }
        
        public static TestRequestHeaderTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            return null;
        }
        
        public static TestRequestHeaderTypeCollection FromLegacyXml(string Xml) {
            return null;
        }
        #endregion
        
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            public Enumerator(TestRequestHeaderTypeCollection Collection) {
                // Goes through the CollectionBase cast because this type's GetEnumerator returns
                // Enumerator, and calling it here would recurse.
                _enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual TestRequestHeaderType Current {
                get {
                    return ((TestRequestHeaderType)(_enumerator.Current));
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
