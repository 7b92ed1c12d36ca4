/*
 * Holds two typed list wrappers, one of HolderStruct and one of SlotsStruct, over the shared
 * EmfXmlBaseCollection storage (List and InnerList). Both classes have the same shape. ToArray and
 * FromArray convert between a collection and a plain array. Add(item) goes through the base
 * filtering path, while Add(), AddRange, Insert and the indexer setter write straight to List.
 * FromXml rebuilds a collection through EmfXMLSerializer and then calls
 * _DeserializeFixParents(null) so that the loaded items are linked to it.
 */
namespace Altatec.Common.PatientAPI.AppointmentSessions {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    public class HolderStructCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<HolderStruct>, System.Collections.IEnumerable, Altatec.MessageFramework.Xml.IEmfComplexList {
        
        /// <summary>
        /// The getter casts whatever sits in List to HolderStruct. The setter stores the value
        /// through List, not through AddToListAndApplyFilters, so filters are not run on it here.
        /// </summary>
        public virtual HolderStruct this[int index] {
            get {
                return ((HolderStruct)(this.List[index]));
            }
            set {
                this.List[index] = value;
            }
        }
        
        /// <summary>
        /// A null collection maps to a null array rather than an empty one. Otherwise
        /// InnerList.ToArray builds a new HolderStruct[] that holds the same item references.
        /// </summary>
        public static HolderStruct[] ToArray(HolderStructCollection HolderStructCollection) {
            if ((HolderStructCollection == null)) {
                return null;
            }
            else {
                return ((HolderStruct[])(HolderStructCollection.InnerList.ToArray(typeof(HolderStruct))));
            }
        }

        /// <summary>
        /// This is not symmetric with ToArray: a null array gives an empty collection, so
        /// ToArray(null) is null but FromArray(null).Count is 0. Each element passes through
        /// Add(item), so filters apply to each one. The new collection is made with no parent.
        /// </summary>
        public static HolderStructCollection FromArray(HolderStruct[] Array) {
            HolderStructCollection _local = new HolderStructCollection();
            if ((Array == null)) {
                return _local;
            }
            for (int i = 0; (i < Array.GetLength(0)); i = (i + 1)) {
                _local.Add(Array[i]);
            }
            return _local;
        }
        
        /// <summary>
        /// Returns the index reported by the base method after it has added the item and applied
        /// filters.
        /// </summary>
        public virtual int Add(HolderStruct HolderStruct) {
            return base.AddToListAndApplyFilters(HolderStruct);
        }
        
        /// <summary>
        /// The new item gets this collection as its parent. It is appended straight to List, so it
        /// skips AddToListAndApplyFilters.
        /// </summary>
        public virtual HolderStruct Add() {
            HolderStruct _local = new HolderStruct(this);
            this.List.Add(_local);
            return _local;
        }
        
        /// <summary>
        /// Items are appended through List.Add without filtering and are not copied, so both
        /// collections then share the same objects. Passing null throws when GetEnumerator is
        /// called.
        /// </summary>
        public virtual void AddRange(HolderStructCollection HolderStructCollection) {
            System.Collections.IEnumerator enumerator = HolderStructCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                HolderStruct HolderStructItem = ((HolderStruct)(enumerator.Current));
                this.List.Add(HolderStructItem);
            }
        }
        
        public virtual bool Contains(HolderStruct HolderStruct) {
            return this.List.Contains(HolderStruct);
        }
        
        public virtual void Remove(HolderStruct HolderStruct) {
            this.List.Remove(HolderStruct);
        }
        
        public virtual void Insert(int index, HolderStruct HolderStruct) {
            this.List.Insert(index, HolderStruct);
        }
        
        public virtual int IndexOf(HolderStruct HolderStruct) {
            return this.List.IndexOf(HolderStruct);
        }

        /// <summary>
        /// A lazy iterator over InnerList: nothing is read until the caller starts enumerating.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerator<HolderStruct> GetEnumerator() {
            foreach (HolderStruct data in this.InnerList) {
                yield return data;
            }
        }
        
        public HolderStructCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public HolderStructCollection() : 
                base(null) {
        }
        
        /// <summary>
        /// The IEmfComplexList hook lets generic code add a parented, empty element without knowing
        /// the element type. It delegates to the parameterless Add.
        /// </summary>
        public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
            return Add();
        }
        
        /// <summary>
        /// Tells the base collection which element type this list holds.
        /// </summary>
        public override System.Type _GetArrayType() {
            return typeof(HolderStruct);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public HolderStruct LastInList {
            get {
                // On an empty collection the index is -1, so this throws instead of returning
                // null. Check Count first.
                return this[(this.Count - 1)];
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>
        /// After deserializing, _DeserializeFixParents(null) is run so the loaded items are linked
        /// to this collection. The collection itself gets a null parent.
        /// </summary>
        public static HolderStructCollection FromXml(string Xml) {
            HolderStructCollection _local = ((HolderStructCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(HolderStructCollection))));
            _local._DeserializeFixParents(null);
            return _local;
        }

        /// <summary>
        /// The options are assigned before the fix-up step, so that step runs under the caller's
        /// options.
        /// </summary>
        public static HolderStructCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            HolderStructCollection _local = ((HolderStructCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(HolderStructCollection))));
            _local._AltatecOpts = xmlOptions;
            _local._DeserializeFixParents(null);
            return _local;
        }

        public static HolderStructCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            return null;
        }

        public static HolderStructCollection FromLegacyXml(string Xml) {
            return null;
        }
    }
    
    /// <summary>
    /// Mirrors HolderStructCollection member for member, with SlotsStruct as the element type. The
    /// same rules hold: Add(item) filters, and the other insert paths do not.
    /// </summary>
    [System.SerializableAttribute()]
    public class SlotsStructCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<SlotsStruct>, System.Collections.IEnumerable, Altatec.MessageFramework.Xml.IEmfComplexList {
        
        public virtual SlotsStruct this[int index] {
            get {
                return ((SlotsStruct)(this.List[index]));
            }
            set {
                this.List[index] = value;
            }
        }
        
        /// <summary>
        /// A null collection gives a null array, not an empty one.
        /// </summary>
        public static SlotsStruct[] ToArray(SlotsStructCollection SlotsStructCollection) {
            if ((SlotsStructCollection == null)) {
                return null;
            }
            else {
                return ((SlotsStruct[])(SlotsStructCollection.InnerList.ToArray(typeof(SlotsStruct))));
            }
        }

        /// <summary>
        /// A null array gives an empty collection. Each element is added through the filtering
        /// Add(item).
        /// </summary>
        public static SlotsStructCollection FromArray(SlotsStruct[] Array) {
            SlotsStructCollection _local = new SlotsStructCollection();
            if ((Array == null)) {
                return _local;
            }
            for (int i = 0; (i < Array.GetLength(0)); i = (i + 1)) {
                _local.Add(Array[i]);
            }
            return _local;
        }
        
        public virtual int Add(SlotsStruct SlotsStruct) {
            return base.AddToListAndApplyFilters(SlotsStruct);
        }
        
        /// <summary>
        /// This path appends directly to List, unlike Add(SlotsStruct), so no filters run on the
        /// new item.
        /// </summary>
        public virtual SlotsStruct Add() {
            SlotsStruct _local = new SlotsStruct(this);
            this.List.Add(_local);
            return _local;
        }
        
        /// <summary>
        /// The source items are shared by reference rather than copied. They are added without
        /// filtering.
        /// </summary>
        public virtual void AddRange(SlotsStructCollection SlotsStructCollection) {
            System.Collections.IEnumerator enumerator = SlotsStructCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                SlotsStruct SlotsStructItem = ((SlotsStruct)(enumerator.Current));
                this.List.Add(SlotsStructItem);
            }
        }
        
        public virtual bool Contains(SlotsStruct SlotsStruct) {
            return this.List.Contains(SlotsStruct);
        }
        
        public virtual void Remove(SlotsStruct SlotsStruct) {
            this.List.Remove(SlotsStruct);
        }
        
        public virtual void Insert(int index, SlotsStruct SlotsStruct) {
            this.List.Insert(index, SlotsStruct);
        }
        
        public virtual int IndexOf(SlotsStruct SlotsStruct) {
            return this.List.IndexOf(SlotsStruct);
        }

        public virtual System.Collections.Generic.IEnumerator<SlotsStruct> GetEnumerator() {
            foreach (SlotsStruct data in this.InnerList) {
                yield return data;
            }
        }
        
        public SlotsStructCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public SlotsStructCollection() : 
                base(null) {
        }
        
        public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
            return Add();
        }
        
        public override System.Type _GetArrayType() {
            return typeof(SlotsStruct);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SlotsStruct LastInList {
            get {
                // Throws on an empty list, because the index becomes -1.
                return this[(this.Count - 1)];
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static SlotsStructCollection FromXml(string Xml) {
            SlotsStructCollection _local = ((SlotsStructCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SlotsStructCollection))));
            _local._DeserializeFixParents(null);
            return _local;
        }

        /// <summary>
        /// The options are set before the parent fix-up, so that step runs with them.
        /// </summary>
        public static SlotsStructCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SlotsStructCollection _local = ((SlotsStructCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SlotsStructCollection))));
            _local._AltatecOpts = xmlOptions;
            _local._DeserializeFixParents(null);
            return _local;
        }

        public static SlotsStructCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            return null;
        }

        public static SlotsStructCollection FromLegacyXml(string Xml) {
            return null;
        }
    }
}
