/*
 * Keeps ReferralType items in a typed list built on the framework's base collection, which is a
 * CollectionBase, so every read and write goes through its List or InnerList. Items enter either
 * through Add(item), which hands them to the base's AddToListAndApplyFilters, or through Add(),
 * Insert and AddRange, which append straight to List. The static ToArray, FromArray and FromXml
 * methods and the Xml property move the list in and out of arrays and XML text, and FromXml always
 * calls _DeserializeFixParents after reading. The nested Enumerator gives typed foreach access.
 */
using System;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [Serializable()]
    public class ReferralTypeCollection : EmfXmlBaseCollection, IEmfComplexList {
        
        #region Accessors
        public virtual ReferralType this[int index] {
            get {
                return ((ReferralType)(List[index]));
            }
            set {
                List[index] = value;
            }
        }
        
        /// <summary>
        /// Copies through InnerList.ToArray into a new ReferralType[]; a null collection gives
        /// null, while an empty one gives a zero-length array.
        /// </summary>
        public static ReferralType[] ToArray(ReferralTypeCollection ReferralTypeCollection) {
            if ((ReferralTypeCollection == null)) {
                return null;
            }
            return ((ReferralType[])(ReferralTypeCollection.InnerList.ToArray(typeof(ReferralType))));
        }
        
        /// <summary>
        /// Unlike ToArray, a null array yields an empty, parentless collection rather than null, so
        /// ToArray(FromArray(null)) returns a zero-length array. Each element passes through
        /// Add(item) in array order.
        /// </summary>
        public static ReferralTypeCollection FromArray(ReferralType[] Array) {
            ReferralTypeCollection _collection = new ReferralTypeCollection();
            if ((Array == null)) {
                return _collection;
            }
            for (int _i = 0; (_i < Array.GetLength(0)); _i = (_i + 1)) {
                _collection.Add(Array[_i]);
            }
            return _collection;
        }
        
        public virtual int Add(ReferralType ReferralType) {
            return AddToListAndApplyFilters(ReferralType);
        }
        
        /// <summary>
        /// Creates the item with this collection passed to its constructor, appends it directly to
        /// List without AddToListAndApplyFilters, and returns it so the caller can fill it in.
        /// </summary>
        public virtual ReferralType Add() {
            ReferralType new_ReferralType = new ReferralType(this);
            List.Add(new_ReferralType);
            return new_ReferralType;
        }
        
        public virtual void AddRange(ReferralTypeCollection ReferralTypeCollection) {
            // Walks the other collection's own Enumerator. If this same collection is passed in,
            // List.Add changes the list under a live ArrayList enumerator, so MoveNext throws
            // InvalidOperationException.
            System.Collections.IEnumerator enumerator = ReferralTypeCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                ReferralType ReferralType = ((ReferralType)(enumerator.Current));
                List.Add(ReferralType);
            }
        }
        
        public virtual bool Contains(ReferralType ReferralType) {
            return List.Contains(ReferralType);
        }
        
        public virtual void Remove(ReferralType ReferralType) {
            // CollectionBase throws ArgumentException when the item is not in the list, so check
            // Contains first if the item may be absent.
            List.Remove(ReferralType);
        }
        
        public virtual void Insert(int index, ReferralType ReferralType) {
            List.Insert(index, ReferralType);
        }
        
        public virtual int IndexOf(ReferralType ReferralType) {
            return List.IndexOf(ReferralType);
        }
        
        public virtual Enumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        public ReferralTypeCollection(IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public ReferralTypeCollection() : 
                base(null) {
        }
        
        /// <summary>
        /// Lets code that only knows IEmfComplexList append a new, empty ReferralType and get it
        /// back as IEmfXML.
        /// </summary>
        public IEmfXML AddToComplexList() {
            return this.Add();
        }
        #endregion
        #region Static Methods
        public override System.Type _GetArrayType() {
            return typeof(ReferralType);
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        #endregion
        #region Static
        public static ReferralTypeCollection FromXml(string Xml) {
            ReferralTypeCollection data = ((ReferralTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(ReferralTypeCollection))));
            data._DeserializeFixParents(null);
            return data;
        }
        
        /// <summary>
        /// Options are stored before _DeserializeFixParents runs, so they are already in place for
        /// that step. Null is passed as the parent argument for this freshly parsed collection.
        /// </summary>
        public static ReferralTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions) {
            ReferralTypeCollection data = ((ReferralTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(ReferralTypeCollection))));
            data._AltatecOpts = xmlOptions;
            data._DeserializeFixParents(null);
            return data;
        }
        
        public static ReferralTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            return null;
        }
        
        public static ReferralTypeCollection FromLegacyXml(string Xml) {
            return null;
        }
        #endregion
        
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            public Enumerator(ReferralTypeCollection Collection) {
                // Casts to CollectionBase to reach its untyped GetEnumerator. Calling
                // Collection.GetEnumerator() here would build another Enumerator and recurse
                // endlessly.
                _enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual ReferralType Current {
                get {
                    return ((ReferralType)(_enumerator.Current));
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
