/*
 * Holds an ordered list of SlotStruct items that can be built from or copied out to an array, and
 * written to or parsed from XML through EmfXMLSerializer. Items arrive three ways. Add(SlotStruct)
 * goes through the base's AddToListAndApplyFilters. Add() creates a child whose parent is this
 * collection. AddRange copies items straight into List. Parsing with FromXml ends with
 * _DeserializeFixParents, so items read from XML get their parent links set before the collection
 * is returned.
 */
namespace Altatec.Common.PatientAPI.EomSlotsForSession {
    using System.Collections;
    using System.Xml.Serialization;
    
    using Altatec.MessageFramework.Xml;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class SlotStructCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<SlotStruct>, IEmfComplexList {
        public virtual SlotStruct this[int index]
        {
            get
            {
                return (SlotStruct)this.List[index];
            }
            set
            {
                this.List[index] = value;
            }
        }

        /// <summary>
        /// Gives null, not an empty array, when the collection is null; otherwise InnerList is
        /// copied into a SlotStruct array.
        /// </summary>
        public static SlotStruct[] ToArray(SlotStructCollection SlotStructCollection)
        {
            if ((SlotStructCollection == null))
            {
                    return null;
            }
            return (SlotStruct[])SlotStructCollection.InnerList.ToArray(typeof(SlotStruct));
        }

        /// <summary>
        /// Never returns null: a null array gives an empty collection, and an array of three items
        /// gives three Add calls in the same order, each passing through the filtering Add.
        /// </summary>
        public static SlotStructCollection FromArray(SlotStruct[] Array)
        {
            SlotStructCollection tmpvar0 = new SlotStructCollection();
            if ((Array == null))
            {
                return tmpvar0;
            }
            for (int i = 0; (i < Array.GetLength(0)); i = (i + 1))
            {
                tmpvar0.Add(Array[i]);
            }
            return tmpvar0;
        }

        public virtual int Add(SlotStruct SlotStruct)
        {
            return this.AddToListAndApplyFilters(SlotStruct);
        }

        /// <summary>
        /// The new item gets this collection as its parent, but it goes into List without
        /// AddToListAndApplyFilters.
        /// </summary>
        public virtual SlotStruct Add()
        {
            SlotStruct tmpvar1 = new SlotStruct(this);
            this.List.Add(tmpvar1);
            return tmpvar1;
        }

        /// <summary>
        /// Items are copied straight into List, so no filters are applied; a null argument throws
        /// NullReferenceException at GetEnumerator.
        /// </summary>
        public virtual void AddRange(SlotStructCollection SlotStructCollection)
        {
            System.Collections.IEnumerator tmpvar2 = SlotStructCollection.GetEnumerator();
            while(tmpvar2.MoveNext())
            {
                SlotStruct item = (SlotStruct)tmpvar2.Current;
                this.List.Add(item);
            }
        }

        public virtual bool Contains(SlotStruct SlotStruct)
        {
            return this.List.Contains(SlotStruct);
        }

        public virtual void Remove(SlotStruct SlotStruct)
        {
            this.List.Remove(SlotStruct);
        }

        public virtual void Insert(int index, SlotStruct SlotStruct)
        {
            this.List.Insert(index, SlotStruct);
        }

        public virtual int IndexOf(SlotStruct SlotStruct)
        {
            return this.List.IndexOf(SlotStruct);
        }

        #region Default attributes
        


        #endregion
        #region Constructor
        
        public SlotStructCollection(IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public SlotStructCollection() : 
                base(null) {
        }
        #endregion

        /// <summary>
        /// Lets IEmfComplexList callers append a new blank item without knowing the element type.
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return this.Add();
        }

        public override System.Type _GetArrayType()
        {
            return typeof(SlotStruct);
        }

        [XmlIgnore()]
        public SlotStruct LastInList
        {
            get
            {
                // With Count 0 this asks the indexer for index -1.
                return this[(this.Count - 1)];
            }
        }

        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static SlotStructCollection FromXml(string Xml)
        {
            SlotStructCollection tmpvar3 = ((SlotStructCollection)(EmfXMLSerializer.FromXml(Xml, typeof(SlotStructCollection))));
            tmpvar3._DeserializeFixParents(null);
            return tmpvar3;
        }

        public static SlotStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            SlotStructCollection tmpvar4 = ((SlotStructCollection)(EmfXMLSerializer.FromXml(Xml, typeof(SlotStructCollection))));
            // The options are set before the fix-up so that pass runs under the caller's options.
            tmpvar4._AltatecOpts = xmlOptions;
            tmpvar4._DeserializeFixParents(null);
            return tmpvar4;
        }

        public static SlotStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static SlotStructCollection FromLegacyXml(string Xml)
        {
            return null;
        }
		#region Duplicate Wrapper Functions
        /// <summary>
        /// Yields the InnerList items typed as SlotStruct, so foreach over the collection gets
        /// SlotStruct values without casting.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerator<SlotStruct> GetEnumerator() {
            foreach (SlotStruct item in this.InnerList) {
                yield return item;
            }
        }
        #endregion
    }
}
