/*
 * A typed list of SlotStruct items built on the framework's base collection, with XML
 * round-tripping through EmfXMLSerializer. Items enter three ways: Add(item) goes through the base
 * AddToListAndApplyFilters, while Add() and AddRange append straight to List. FromArray feeds each
 * element through Add(item), and FromXml deserializes and then re-links parents. The parameterless
 * Add() doubles as the IEmfComplexList hook, so callers can grow the list one fresh child at a
 * time.
 */
namespace Altatec.Common.PatientAPI.EomSlotsForSession
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    
    [System.SerializableAttribute()]
    public class SlotStructCollection :  Altatec.MessageFramework.Xml.EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<EomSlotsForSession.SlotStruct>, Altatec.MessageFramework.Xml.IEmfComplexList
    {
        
        public virtual EomSlotsForSession.SlotStruct this[int index] {
            get {
                return ((EomSlotsForSession.SlotStruct)(this.List[index]));
            }
            set {
                this.List[index] = value;
            }
        }
        
        /// <summary>
        /// Null in gives null out, but an empty collection gives an empty array.
        /// </summary>
        public static EomSlotsForSession.SlotStruct[] ToArray(EomSlotsForSession.SlotStructCollection SlotStructCollection) {
            if ((SlotStructCollection == null)) return null;
            return ((EomSlotsForSession.SlotStruct[])(SlotStructCollection.InnerList.ToArray(typeof(EomSlotsForSession.SlotStruct))) );
        }
        
        /// <summary>
        /// Unlike ToArray, a null array yields an empty collection rather than null. For a
        /// three-element array the loop makes three Add calls, each routed through the filtering
        /// path.
        /// </summary>
        public static EomSlotsForSession.SlotStructCollection FromArray(EomSlotsForSession.SlotStruct[] Array) {
            EomSlotsForSession.SlotStructCollection _object = (new EomSlotsForSession.SlotStructCollection()) ;
            if ((Array == null)) return _object;
            int i;
            for (i = 0; (i < Array.GetLength(0)); i = (i + 1)) {
                _object.Add(Array[i]);
            }
            return _object;
        }
        
        public virtual int Add(EomSlotsForSession.SlotStruct SlotStruct) {
            return AddToListAndApplyFilters(SlotStruct);
        }
        
        /// <summary>
        /// The new item is built with this collection as its parent, then appended to List
        /// directly, bypassing AddToListAndApplyFilters.
        /// </summary>
        public virtual EomSlotsForSession.SlotStruct Add() {
            EomSlotsForSession.SlotStruct temp = new EomSlotsForSession.SlotStruct(this);
            this.List.Add(temp);
            return temp;
        }
        
        /// <summary>
        /// Items are appended to List as-is, without the filtering path used by Add(item); a null
        /// argument throws at GetEnumerator.
        /// </summary>
        public virtual void AddRange(EomSlotsForSession.SlotStructCollection SlotStructCollection) {
            System.Collections.IEnumerator i = SlotStructCollection.GetEnumerator();
            while (i.MoveNext()) {
                EomSlotsForSession.SlotStruct obj = ((EomSlotsForSession.SlotStruct)(i.Current));
                this.List.Add(obj);
            }
        }
        
        public virtual bool Contains(EomSlotsForSession.SlotStruct SlotStruct) {
            return this.List.Contains(SlotStruct);
        }
        
        public virtual void Remove(EomSlotsForSession.SlotStruct SlotStruct) {
            this.List.Remove(SlotStruct);
        }
        
        public virtual void Insert(int index, EomSlotsForSession.SlotStruct SlotStruct) {
            this.List.Insert(index, SlotStruct);
        }
        
        public virtual int IndexOf(EomSlotsForSession.SlotStruct SlotStruct) {
            return this.List.IndexOf(SlotStruct);
        }
        
        /// <summary>
        /// Reads InnerList rather than List, so enumeration goes straight to the underlying
        /// storage.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerator<EomSlotsForSession.SlotStruct> GetEnumerator() {
            foreach (EomSlotsForSession.SlotStruct data in this.InnerList) {
                yield return ((EomSlotsForSession.SlotStruct)(data));
            }
        }
        
        public SlotStructCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public SlotStructCollection() : 
                base(null) {
        }
        
        /// <summary>
        /// Satisfies IEmfComplexList by creating and appending a parented empty item and returning
        /// it as IEmfXML for the caller to fill.
        /// </summary>
        public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
            return Add();
        }
        
        /// <summary>
        /// Reports SlotStruct as the element type so base-class code knows what the list holds.
        /// </summary>
        public override System.Type _GetArrayType() {
            return typeof(EomSlotsForSession.SlotStruct);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EomSlotsForSession.SlotStruct LastInList {
            get {
                // On an empty collection this asks for index -1, which the underlying list rejects
                // rather than returning null.
                return this[(this.Count - 1)];
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new EomSlotsForSession.SlotStructCollection FromXml(string Xml) {
            EomSlotsForSession.SlotStructCollection _object = ((EomSlotsForSession.SlotStructCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EomSlotsForSession.SlotStructCollection))) );
            // Deserialized children are re-linked to their containers here; skipping it leaves
            // parent references unset.
            _object._DeserializeFixParents(null);
            return _object;
        }
        
        public static new EomSlotsForSession.SlotStructCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EomSlotsForSession.SlotStructCollection _object = ((EomSlotsForSession.SlotStructCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EomSlotsForSession.SlotStructCollection))) );
            // Options are assigned before the parent fix-up so the fix-up runs under the caller's
            // options.
            _object._AltatecOpts = xmlOptions;
            _object._DeserializeFixParents(null);
            return _object;
        }
        
        public static new EomSlotsForSession.SlotStructCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            return null;
        }
        
        public static new EomSlotsForSession.SlotStructCollection FromLegacyXml(string Xml) {
            return null;
        }
    }
}
