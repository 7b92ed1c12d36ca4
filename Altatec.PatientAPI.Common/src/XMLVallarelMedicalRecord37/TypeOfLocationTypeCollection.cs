/*
 * Stores TypeOfLocationType items in EmfXmlBaseCollection's untyped list and exposes them through
 * a typed indexer, a typed iterator and conversions to arrays and XML. FromArray and ToArray move
 * items between arrays and the list, while the Xml property and FromXml serialize the whole
 * collection through EmfXMLSerializer. Both FromXml overloads run _DeserializeFixParents on the
 * result before returning it.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    using System.Collections;


    [Serializable]
    public class TypeOfLocationTypeCollection : EmfXmlBaseCollection,  System.Collections.Generic.IEnumerable<TypeOfLocationType>, IEmfComplexList
    {
        public virtual TypeOfLocationType this[int index]
        {
            // Casts the stored object, so an element of another type throws InvalidCastException
            // here rather than when it was stored.
            get { return (TypeOfLocationType)List[index]; }
            set { List[index] = value; }
        }

        public static TypeOfLocationType[] ToArray(TypeOfLocationTypeCollection TypeOfLocationTypeCollection)
        {
            if (TypeOfLocationTypeCollection == null) return null;
            // ArrayList.ToArray(Type) builds a new array of the requested element type, so
            // changing the array afterwards does not change the collection's order or count.
            return (TypeOfLocationType[])TypeOfLocationTypeCollection.InnerList.ToArray(typeof(TypeOfLocationType));
        }

        public static TypeOfLocationTypeCollection FromArray(TypeOfLocationType[] Array)
        {
            TypeOfLocationTypeCollection col = new TypeOfLocationTypeCollection();
            if (Array == null) return col;

            // GetLength(0) is the length of the one-dimensional array, so for a two-item array Add
            // runs for indexes 0 and 1 in turn, keeping the array's order.
            for (int i = 0; i < Array.GetLength(0);i++ )
            {
                col.Add(Array[i]);
            }
            return col;
        }

		
        /// <summary> 
        /// Add
        /// </summary>
        public virtual int Add(TypeOfLocationType TypeOfLocationType)
        {
            return base.AddToListAndApplyFilters(TypeOfLocationType);
        }

        /// <summary> 
        /// Add
        /// </summary>
        public virtual TypeOfLocationType Add()
        {
            TypeOfLocationType obj = new TypeOfLocationType(this);
            List.Add(obj);
            return obj;
        }
        
        /// <summary> 
        /// AddRange
        /// </summary>
        public virtual void AddRange(TypeOfLocationTypeCollection TypeOfLocationTypeCollection)
        {
            foreach (TypeOfLocationType data in TypeOfLocationTypeCollection)
            {
                this.List.Add(data);
            }
        }
		
        /// <summary> 
        /// Indicates whether a specified record exists in the collection.
        /// </summary>
        public virtual bool Contains(TypeOfLocationType TypeOfLocationType)
        {
            return List.Contains(TypeOfLocationType);
        }
		
        /// <summary> 
        /// Remove
        /// </summary>
        public virtual void Remove(TypeOfLocationType TypeOfLocationType)
        {
            List.Remove(TypeOfLocationType);
        }
		
        /// <summary> 
        /// Insert
        /// </summary>
        public virtual void Insert(int index, TypeOfLocationType TypeOfLocationType)
        {
            List.Insert(index, TypeOfLocationType);
        }
        
        /// <summary>
        /// IndexOf
        /// </summary>
        public virtual int IndexOf(TypeOfLocationType TypeOfLocationType)
        {
            return List.IndexOf(TypeOfLocationType);
        }

        /// <summary>
        /// GetEnumerator
        /// </summary>
        public new virtual System.Collections.Generic.IEnumerator<TypeOfLocationType> GetEnumerator()
        {
            // This typed iterator hides the base GetEnumerator, so a foreach over a variable
            // declared as this collection gets TypeOfLocationType items without casting, while
            // code holding it as CollectionBase still gets the base enumerator.
            foreach (var data in InnerList)
            {
                yield return (TypeOfLocationType)data;
            }
        }
        
        /// <summary>
        /// Default constructor
        /// new with null parent object
        /// </summary>
        public TypeOfLocationTypeCollection() : base(null) { }

        /// <summary>
        /// Constructor
        /// new with user defined parent object
        /// </summary>
        public TypeOfLocationTypeCollection(IEmfXML parentObj) : base(parentObj) { }

		/// <summary>
		/// Adds a new item to the list and returns it
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override System.Type _GetArrayType()
		{
			// Tells the base class which element type the list holds; it names the same type that
			// the indexer, ToArray and the iterator cast to.
			return typeof(TypeOfLocationType);
		}
        
        [XmlIgnore]
        public TypeOfLocationType LastInList
        {
            // Throws for an empty list, since Count - 1 is -1; with one item it returns index 0,
            // the same item as this[0].
            get { return this[Count - 1]; }
        }

        /// <summary>
        /// serialize the current collection.
        /// </summary>
        public virtual string Xml
        {
            // FromXml reads this shape back, with the type fixed to TypeOfLocationTypeCollection
            // on the way in even though writing uses GetType().
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }            
        }
        public static TypeOfLocationTypeCollection FromXml(string Xml)
        {
        
            TypeOfLocationTypeCollection retThis = (TypeOfLocationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationTypeCollection));
            // The cast just before throws InvalidCastException if the serializer returns another
            // type; after it succeeds, the parent-fixing step runs with null.
            retThis._DeserializeFixParents(null);
            return retThis;        
        }

        public static TypeOfLocationTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
        
            TypeOfLocationTypeCollection retThis = (TypeOfLocationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationTypeCollection));
		    retThis._AltatecOpts = xmlOptions;
			retThis._DeserializeFixParents(null);
            return retThis;        
        }
        
        public static TypeOfLocationTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
	
        public static TypeOfLocationTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
        
    }
}
