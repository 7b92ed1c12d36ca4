/*
 * Keeps AttachmentType items in an EmfXmlBaseCollection and provides typed access, search, array
 * conversion, and XML reading and writing. The static ToArray and FromArray pair moves data
 * between plain arrays and the list. FromArray routes every element through Add(item), and so
 * through AddToListAndApplyFilters. The Xml property and the FromXml overloads serialize the whole
 * list, and FromXml always ends with _DeserializeFixParents.
 */
using System;
using System.Collections;
using Altatec.MessageFramework.Xml;


namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    /// <summary>
	/// Strongly typed collection of AttachmentType
	/// </summary>
    [Serializable()]
	public class AttachmentTypeCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<AttachmentType>, IEmfComplexList
    {
        #region *** Constructors ***
        public AttachmentTypeCollection(IEmfXML parentObj) : base(parentObj) { }
		/// <summary>
		/// The parameterless form leaves the parent null, and FromArray relies on it.
		/// </summary>
		public AttachmentTypeCollection():base(null){ }
		#endregion

		#region *** Indexer ***

		public virtual AttachmentType this[int index] 
		{
			// Casts the stored object back to AttachmentType, so an object of another type fails
			// the cast here.
			get { return (AttachmentType)List[index]; }
			set { List[index] = value; }
		}

		#endregion

		#region  --- Methods ---

		public static AttachmentType[] ToArray( AttachmentTypeCollection AttachmentTypeCollection)
		{
			if ( AttachmentTypeCollection == null )
				return null;
			// A null list returns null instead of an empty array.
			return (AttachmentType[]) AttachmentTypeCollection.InnerList.ToArray( typeof(AttachmentType));
		}
		
		public static AttachmentTypeCollection FromArray( AttachmentType[] Array)
		{
			AttachmentTypeCollection collection = new AttachmentTypeCollection();
			if (Array == null)
				return collection;
			for (int i = 0; i < Array.GetLength( 0); ++i)
				collection.Add( Array[i]);
			return collection;
		}
         
		/// <summary>
		/// Add method uses internally to fill child elements of the element
		/// </summary>
		/// <param name="AttachmentType"> AttachmentType </param>
		public virtual int Add(AttachmentType AttachmentType)
		{
			// Unlike Add(), AddRange and the indexer, this route applies AddToListAndApplyFilters
			// and returns its index.
			return this.AddToListAndApplyFilters( AttachmentType);
		}
         
		/// <summary>
		/// Add method uses internally to fill child elements of the element
		/// </summary>		
		public virtual new AttachmentType Add()
		{
			// This collection is passed to the new item's constructor, and the blank item is
			// returned so the caller can fill it.
			AttachmentType item = new AttachmentType(this);				
			this.List.Add( item);
			return item;
		}

		public virtual void AddRange(AttachmentTypeCollection AttachmentTypeCollection)
		{
			// Every source item is appended with List.Add in source order, so two source items
			// land after the existing ones, at the old Count and the old Count + 1.
			IEnumerator enumerator = AttachmentTypeCollection.GetEnumerator();
			while ( enumerator.MoveNext())
                List.Add( (AttachmentType)enumerator.Current );
		}

		public virtual bool Contains(AttachmentType AttachmentType)
		{				
			return List.Contains( AttachmentType);
		}

		public virtual void Remove(AttachmentType AttachmentType)
		{
			List.Remove(AttachmentType);
		}
		
		public virtual void Insert(int index, AttachmentType AttachmentType)
		{
			List.Insert(index, AttachmentType);
		}
			
		public virtual int IndexOf(AttachmentType AttachmentType)
		{
			return List.IndexOf(AttachmentType);
		}


		#endregion

        #region IEmfComplexList Members

        public IEmfXML AddToComplexList()
        {
            return this.Add();
        }

        #endregion

        public override Type _GetArrayType()
        {
            // Tells the base class that AttachmentType is the element type of this list.
            return typeof(AttachmentType);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public AttachmentType LastInList
        {
            get
            {
                return this[Count - 1];
            }
        }

        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static AttachmentTypeCollection FromXml(string Xml)
        {
            AttachmentTypeCollection returnValue =  (AttachmentTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(AttachmentTypeCollection));
            // Called on each deserialized list before it is returned, with null as the parent
            // argument.
            returnValue._DeserializeFixParents(null);
            return returnValue;
        }

        public static AttachmentTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AttachmentTypeCollection returnValue = (AttachmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AttachmentTypeCollection));
            returnValue._AltatecOpts = xmlOptions;
            returnValue._DeserializeFixParents(null);
            return returnValue;
        }

        public static AttachmentTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static AttachmentTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        public virtual new System.Collections.Generic.IEnumerator<AttachmentType> GetEnumerator()
        {
            // Hides the base enumerator with a typed one that yields lazily from InnerList,
            // casting each object to AttachmentType.
            foreach (AttachmentType item in this.InnerList)
            {
                yield return item;
            }
        }
	}
}
