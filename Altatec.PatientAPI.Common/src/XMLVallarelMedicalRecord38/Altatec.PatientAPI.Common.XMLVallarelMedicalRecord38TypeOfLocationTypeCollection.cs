/*
 * Keeps an ordered list of TypeOfLocationType items owned by a parent XML object and converts it
 * to and from arrays and XML text. Add(item) sends items through the base class's filtering step.
 * The indexer, Insert, AddRange and the parameterless Add write straight to the underlying list
 * instead. FromXml deserializes a whole collection, then calls _DeserializeFixParents so each
 * child links back to its owner. The nested Enumerator gives typed iteration.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class TypeOfLocationTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList {
        
        public virtual TypeOfLocationType this[int index] {
            get {
                return ((TypeOfLocationType)(List[index]));
            }
            set {
                // Stores the item directly, so it skips the filtering step that Add(item) applies.
                List[index] = value;
            }
        }
        
        public static TypeOfLocationType[] ToArray(TypeOfLocationTypeCollection TypeOfLocationTypeCollection) {
            // A null collection gives null, not an empty array.
            if ((TypeOfLocationTypeCollection == null)) {
                return null;
            }
            // Passing the element type makes the copy a TypeOfLocationType[] rather than an
            // object[], so the cast holds.
            return ((TypeOfLocationType[])(TypeOfLocationTypeCollection.InnerList.ToArray(typeof(TypeOfLocationType))));
        }
        
        public static TypeOfLocationTypeCollection FromArray(TypeOfLocationType[] Array) {
            TypeOfLocationTypeCollection ret = new TypeOfLocationTypeCollection();
            // A null array gives an empty collection with no parent, not null.
            if ((Array == null)) {
                return ret;
            }
            for (int Index = 0; (Index < Array.GetLength(0)); Index = (Index + 1)) {
                // Each element goes through Add(item), so filters run per element; an array of 3
                // gives 3 filtered adds.
                ret.Add(Array[Index]);
            }
            return ret;
        }
        
        public virtual int Add(TypeOfLocationType TypeOfLocationType) {
            return AddToListAndApplyFilters(TypeOfLocationType);
        }
        
        public virtual TypeOfLocationType Add() {
            // The new blank item gets this collection as its parent.
            TypeOfLocationType ret = new TypeOfLocationType(this);
            List.Add(ret);
            return ret;
        }
        
        public virtual void AddRange(TypeOfLocationTypeCollection TypeOfLocationTypeCollection) {
            System.Collections.IEnumerator enumerator = TypeOfLocationTypeCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                TypeOfLocationType elem = ((TypeOfLocationType)(enumerator.Current));
                // Adds each element without the filtering step that Add(item) applies.
                List.Add(elem);
            }
        }
        
        public virtual bool Contains(TypeOfLocationType TypeOfLocationType) {
            return List.Contains(TypeOfLocationType);
        }
        
        public virtual void Remove(TypeOfLocationType TypeOfLocationType) {
            List.Remove(TypeOfLocationType);
        }
        
        public virtual void Insert(int index, TypeOfLocationType TypeOfLocationType) {
            List.Insert(index, TypeOfLocationType);
        }
        
        public virtual int IndexOf(TypeOfLocationType TypeOfLocationType) {
            return List.IndexOf(TypeOfLocationType);
        }
        
        public virtual Enumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        public TypeOfLocationTypeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public TypeOfLocationTypeCollection() : 
                base(null) {
        }
        
        public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
            // Lets code that only sees the list interface append a blank child.
            return Add();
        }
        
        public override System.Type _GetArrayType() {
            // Tells the base collection which element type it holds.
            return typeof(TypeOfLocationType);
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static TypeOfLocationTypeCollection FromXml(string Xml) {
            TypeOfLocationTypeCollection ret = ((TypeOfLocationTypeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationTypeCollection))));
            // Parent links are rebuilt after deserializing, with null because the collection is
            // the root here.
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static TypeOfLocationTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            TypeOfLocationTypeCollection ret = ((TypeOfLocationTypeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationTypeCollection))));
            // Options are attached before parents are fixed, so that walk already sees them.
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static TypeOfLocationTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            
            return null;
        }
        
        public static TypeOfLocationTypeCollection FromLegacyXml(string Xml) {
            
            return null;
        }
        
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            public Enumerator(TypeOfLocationTypeCollection Collection) {
                // The cast calls the base enumerator of the list. The typed GetEnumerator would
                // build another Enumerator instead.
                _enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual TypeOfLocationType Current {
                get {
                    return ((TypeOfLocationType)(_enumerator.Current));
                }
            }
            
            object System.Collections.IEnumerator.Current {
                get {
                    // Untyped callers get the same cast item as the typed Current.
                    return Current;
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
