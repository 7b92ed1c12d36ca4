/*
 * Manages TestRequestType items as a typed list on top of the framework's CollectionBase-derived
 * base, offering index, add, insert, remove and search operations plus conversion to arrays and
 * XML. Add(item) is routed through AddToListAndApplyFilters, whereas Add(), Insert, AddRange and
 * the indexer setter go straight to List. FromXml reverses the Xml property and ends with
 * _DeserializeFixParents, storing options first when they are given. The nested Enumerator yields
 * TestRequestType values.
 */
using System;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [Serializable()]
    public class TestRequestTypeCollection : EmfXmlBaseCollection, IEmfComplexList {
        
        #region Accessors
        public virtual TestRequestType this[int index] {
            get {
                return ((TestRequestType)(List[index]));
            }
            set {
                List[index] = value;
            }
        }
        
        /// <summary>
        /// The copy comes from InnerList, which skips the CollectionBase hooks;
        /// ArrayList.ToArray(Type) builds a new TestRequestType[] of length Count.
        /// </summary>
        public static TestRequestType[] ToArray(TestRequestTypeCollection TestRequestTypeCollection) {
            if ((TestRequestTypeCollection == null)) {
                return null;
            }
            return ((TestRequestType[])(TestRequestTypeCollection.InnerList.ToArray(typeof(TestRequestType))));
        }
        
        /// <summary>
        /// FromArray(null) and FromArray of an empty array both give an empty collection, so
        /// ToArray on either result gives a zero-length array, not null.
        /// </summary>
        public static TestRequestTypeCollection FromArray(TestRequestType[] Array) {
            TestRequestTypeCollection _collection = new TestRequestTypeCollection();
            if ((Array == null)) {
                return _collection;
            }
            for (int _i = 0; (_i < Array.GetLength(0)); _i = (_i + 1)) {
                _collection.Add(Array[_i]);
            }
            return _collection;
        }
        
        /// <summary>
        /// Delegates to the base's AddToListAndApplyFilters and returns its result; this is the
        /// route FromArray uses.
        /// </summary>
        public virtual int Add(TestRequestType TestRequestType) {
            return AddToListAndApplyFilters(TestRequestType);
        }
        
        public virtual TestRequestType Add() {
            // The new request is given this collection as its constructor argument before List.Add
            // appends it at the end.
            TestRequestType new_TestRequestType = new TestRequestType(this);
            List.Add(new_TestRequestType);
            return new_TestRequestType;
        }
        
        public virtual void AddRange(TestRequestTypeCollection TestRequestTypeCollection) {
            // Source order is kept and AddToListAndApplyFilters is not called. Adding a collection
            // to itself throws InvalidOperationException during enumeration.
            System.Collections.IEnumerator enumerator = TestRequestTypeCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                TestRequestType TestRequestType = ((TestRequestType)(enumerator.Current));
                List.Add(TestRequestType);
            }
        }
        
        public virtual bool Contains(TestRequestType TestRequestType) {
            return List.Contains(TestRequestType);
        }
        
        /// <summary>
        /// CollectionBase throws ArgumentException if the request is not present.
        /// </summary>
        public virtual void Remove(TestRequestType TestRequestType) {
            List.Remove(TestRequestType);
        }
        
        public virtual void Insert(int index, TestRequestType TestRequestType) {
            // For a list of 3, index 3 appends, index 0 prepends, and index 4 throws
            // ArgumentOutOfRangeException.
            List.Insert(index, TestRequestType);
        }
        
        public virtual int IndexOf(TestRequestType TestRequestType) {
            return List.IndexOf(TestRequestType);
        }
        
        public virtual Enumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        /// <summary>
        /// Hands parentObj to the base collection; the parameterless constructor below passes null
        /// instead.
        /// </summary>
        public TestRequestTypeCollection(IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public TestRequestTypeCollection() : 
                base(null) {
        }
        
        public IEmfXML AddToComplexList() {
            return this.Add();
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// Tells the base class the element type, which must match the casts in the indexer,
        /// ToArray and Enumerator.
        /// </summary>
        public override System.Type _GetArrayType() {
            return typeof(TestRequestType);
        }
        
        public virtual string Xml {
            get {
                // Passing GetType() rather than a fixed type means a subclass is serialized as the
                // subclass.
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        #endregion
        #region Static
        public static TestRequestTypeCollection FromXml(string Xml) {
            TestRequestTypeCollection data = ((TestRequestTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(TestRequestTypeCollection))));
            data._DeserializeFixParents(null);
            return data;
        }
        
        public static TestRequestTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions) {
            // The only difference from the one-argument overload is that xmlOptions is stored in
            // _AltatecOpts before _DeserializeFixParents(null) runs.
            TestRequestTypeCollection data = ((TestRequestTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(TestRequestTypeCollection))));
            data._AltatecOpts = xmlOptions;
            data._DeserializeFixParents(null);
            return data;
        }
        
        public static TestRequestTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            return null;
        }
        
        public static TestRequestTypeCollection FromLegacyXml(string Xml) {
            return null;
        }
        #endregion
        
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            /// <summary>
            /// Uses CollectionBase.GetEnumerator through the cast, since this class's own
            /// GetEnumerator would return a new Enumerator instead.
            /// </summary>
            public Enumerator(TestRequestTypeCollection Collection) {
                _enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual TestRequestType Current {
                get {
                    return ((TestRequestType)(_enumerator.Current));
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
