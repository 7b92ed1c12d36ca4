namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    using System.Collections;


    /// <summary>
    /// Typed list of AttachmentType items. It does not implement IEnumerable&lt;AttachmentType&gt;,
    /// and typed foreach goes through the public GetEnumerator below.
    /// </summary>
    [Serializable]
    public class AttachmentTypeCollection : EmfXmlBaseCollection, IEmfComplexList
    {
        public virtual AttachmentType this[int index]
        {
            get { return (AttachmentType)List[index]; }
            set { List[index] = value; }
        }

        public static AttachmentType[] ToArray(AttachmentTypeCollection AttachmentTypeCollection)
        {
            if (AttachmentTypeCollection == null) return null;
            // Null gives null. Otherwise the result is a new AttachmentType array, so 2 items give
            // a length-2 copy independent of the collection.
            return (AttachmentType[])AttachmentTypeCollection.InnerList.ToArray(typeof(AttachmentType));
        }

        public static AttachmentTypeCollection FromArray(AttachmentType[] Array)
        {
            AttachmentTypeCollection col = new AttachmentTypeCollection();
            // A null array gives an empty collection, never null, unlike ToArray.
            if (Array == null) return col;

            for (int i = 0; i < Array.GetLength(0);i++ )
            {
                // Going through Add(item) applies AddToListAndApplyFilters to each element.
                col.Add(Array[i]);
            }
            return col;
        }

		
        /// <summary> 
        /// Add
        /// </summary>
        public virtual int Add(AttachmentType AttachmentType)
        {
            return base.AddToListAndApplyFilters(AttachmentType);
        }

        /// <summary> 
        /// Add
        /// </summary>
        public virtual AttachmentType Add()
        {
            // Created with this collection as its parent and added without
            // AddToListAndApplyFilters.
            AttachmentType obj = new AttachmentType(this);
            List.Add(obj);
            return obj;
        }
        
        /// <summary> 
        /// AddRange
        /// </summary>
        public virtual void AddRange(AttachmentTypeCollection AttachmentTypeCollection)
        {
            // Unlike FromArray, items go straight to List without AddToListAndApplyFilters.
            // Passing this same non-empty collection throws InvalidOperationException, since it is
            // enumerated while growing.
            foreach (AttachmentType data in AttachmentTypeCollection)
            {
                this.List.Add(data);
            }
        }
		
        /// <summary> 
        /// Indicates whether a specified record exists in the collection.
        /// </summary>
        public virtual bool Contains(AttachmentType AttachmentType)
        {
        	
            return List.Contains(AttachmentType);
        }
		
        /// <summary> 
        /// Remove
        /// </summary>
        public virtual void Remove(AttachmentType AttachmentType)
        {
            List.Remove(AttachmentType);
        }
		
        /// <summary> 
        /// Insert
        /// </summary>
        public virtual void Insert(int index, AttachmentType AttachmentType)
        {
            List.Insert(index, AttachmentType);
        }
        
        /// <summary>
        /// IndexOf
        /// </summary>
        public virtual int IndexOf(AttachmentType AttachmentType)
        {
            return List.IndexOf(AttachmentType);
        }
		
        /// <summary>
        /// GetEnumerator
        /// </summary>
		public new virtual Enumerator GetEnumerator()
		{
			// Hides the base GetEnumerator so foreach yields AttachmentType items.
			return new Enumerator(this);
		}
		
        /// <summary>
        /// Provides a type-safe Enumerator
        /// </summary>
        public class Enumerator: System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator _enumerator;
			
			public Enumerator(AttachmentTypeCollection Collection)
            {
                // The cast calls CollectionBase's GetEnumerator instead of this class's, which
                // would only wrap another Enumerator.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

			/// <summary>
			/// Gets the current element in the collection.
			/// </summary>
            public virtual AttachmentType Current
            {
                // Throws InvalidOperationException before the first MoveNext and after MoveNext
                // has returned false.
                get { return (AttachmentType)_enumerator.Current; }
            }
			
            /// <summary>
            /// Gets the current element in the collection.
            /// </summary>
            object System.Collections.IEnumerator.Current
            {
                get { return Current; }
            }
			
			
			
            /// <summary>
            ///   Sets the enumerator to its initial position, before the first element in the collection.
            /// </summary>
            public virtual void Reset()
            {
                // Any change to the collection after this enumerator was created makes Reset and
                // MoveNext throw InvalidOperationException.
                _enumerator.Reset();
            }
			

            /// <summary>
            ///   Advances the enumerator to the next element in the collection.
            /// </summary>
            public virtual bool MoveNext()
            {
                return _enumerator.MoveNext();
            }
        }
        
        /// <summary>
        /// Default constructor
        /// new with null parent object
        /// </summary>
        public AttachmentTypeCollection() : base(null) { }

        /// <summary>
        /// Constructor
        /// new with user defined parent object
        /// </summary>
        public AttachmentTypeCollection(IEmfXML parentObj) : base(parentObj) { }

		/// <summary>
		/// Adds a new item to the list and returns it
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override System.Type _GetArrayType()
		{
			return typeof(AttachmentType);
		}
        /// <summary>
        /// serialize the current collection.
        /// </summary>
        public virtual string Xml
        {
            // Passes the runtime type, so subclasses serialize as their own type.
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }            
        }
        public static AttachmentTypeCollection FromXml(string Xml)
        {
        
            AttachmentTypeCollection retThis = (AttachmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AttachmentTypeCollection));
            retThis._DeserializeFixParents(null);
            return retThis;        
        }

        public static AttachmentTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
        
            AttachmentTypeCollection retThis = (AttachmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AttachmentTypeCollection));
		    // Set before _DeserializeFixParents so that call sees these options. The one-argument
		    // overload never sets them.
		    retThis._AltatecOpts = xmlOptions;
			retThis._DeserializeFixParents(null);
            return retThis;        
        }
        
        public static AttachmentTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
	
        public static AttachmentTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
        
    }
}
