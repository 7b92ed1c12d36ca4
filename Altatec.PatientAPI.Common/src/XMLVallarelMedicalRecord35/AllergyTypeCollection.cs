namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    using System.Collections;


    /// <summary>
    /// Typed list of AllergyType items. Without IEnumerable&lt;AllergyType&gt;, typed foreach
    /// relies on the public GetEnumerator below.
    /// </summary>
    [Serializable]
    public class AllergyTypeCollection : EmfXmlBaseCollection, IEmfComplexList
    {
        public virtual AllergyType this[int index]
        {
            get { return (AllergyType)List[index]; }
            set { List[index] = value; }
        }

        public static AllergyType[] ToArray(AllergyTypeCollection AllergyTypeCollection)
        {
            if (AllergyTypeCollection == null) return null;
            // Null in, null out. Otherwise the items are copied into a new AllergyType array. For
            // example, 6 items give a length-6 array that can change without changing the
            // collection.
            return (AllergyType[])AllergyTypeCollection.InnerList.ToArray(typeof(AllergyType));
        }

        public static AllergyTypeCollection FromArray(AllergyType[] Array)
        {
            AllergyTypeCollection col = new AllergyTypeCollection();
            // Null yields an empty collection rather than null.
            if (Array == null) return col;

            for (int i = 0; i < Array.GetLength(0);i++ )
            {
                // Each element goes through AddToListAndApplyFilters via Add(item).
                col.Add(Array[i]);
            }
            return col;
        }

		
        /// <summary> 
        /// Add
        /// </summary>
        public virtual int Add(AllergyType AllergyType)
        {
            return base.AddToListAndApplyFilters(AllergyType);
        }

        /// <summary> 
        /// Add
        /// </summary>
        public virtual AllergyType Add()
        {
            // Created with this collection as parent and added without AddToListAndApplyFilters.
            AllergyType obj = new AllergyType(this);
            List.Add(obj);
            return obj;
        }
        
        /// <summary> 
        /// AddRange
        /// </summary>
        public virtual void AddRange(AllergyTypeCollection AllergyTypeCollection)
        {
            // Items reach List directly, skipping AddToListAndApplyFilters. Adding a non-empty
            // collection to itself throws InvalidOperationException, since it is enumerated while
            // it changes.
            foreach (AllergyType data in AllergyTypeCollection)
            {
                this.List.Add(data);
            }
        }
		
        /// <summary> 
        /// Indicates whether a specified record exists in the collection.
        /// </summary>
        public virtual bool Contains(AllergyType AllergyType)
        {
        	
            return List.Contains(AllergyType);
        }
		
        /// <summary> 
        /// Remove
        /// </summary>
        public virtual void Remove(AllergyType AllergyType)
        {
            List.Remove(AllergyType);
        }
		
        /// <summary> 
        /// Insert
        /// </summary>
        public virtual void Insert(int index, AllergyType AllergyType)
        {
            List.Insert(index, AllergyType);
        }
        
        /// <summary>
        /// IndexOf
        /// </summary>
        public virtual int IndexOf(AllergyType AllergyType)
        {
            return List.IndexOf(AllergyType);
        }
		
        /// <summary>
        /// GetEnumerator
        /// </summary>
		public new virtual Enumerator GetEnumerator()
		{
			// Hides the base GetEnumerator so foreach yields AllergyType rather than object.
			return new Enumerator(this);
		}
		
        /// <summary>
        /// Provides a type-safe Enumerator
        /// </summary>
        public class Enumerator: System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator _enumerator;
			
			public Enumerator(AllergyTypeCollection Collection)
            {
                // Casting to CollectionBase picks its GetEnumerator instead of this class's, which
                // would just wrap another Enumerator.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

			/// <summary>
			/// Gets the current element in the collection.
			/// </summary>
            public virtual AllergyType Current
            {
                // Throws InvalidOperationException before the first MoveNext or once MoveNext has
                // returned false.
                get { return (AllergyType)_enumerator.Current; }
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
        public AllergyTypeCollection() : base(null) { }

        /// <summary>
        /// Constructor
        /// new with user defined parent object
        /// </summary>
        public AllergyTypeCollection(IEmfXML parentObj) : base(parentObj) { }

		/// <summary>
		/// Adds a new item to the list and returns it
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override System.Type _GetArrayType()
		{
			return typeof(AllergyType);
		}
        /// <summary>
        /// serialize the current collection.
        /// </summary>
        public virtual string Xml
        {
            // Passes the runtime type, so subclasses serialize as themselves.
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }            
        }
        public static AllergyTypeCollection FromXml(string Xml)
        {
        
            AllergyTypeCollection retThis = (AllergyTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AllergyTypeCollection));
            retThis._DeserializeFixParents(null);
            return retThis;        
        }

        public static AllergyTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
        
            AllergyTypeCollection retThis = (AllergyTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AllergyTypeCollection));
		    // Set before _DeserializeFixParents so that call runs with these options. The
		    // one-argument overload never assigns them.
		    retThis._AltatecOpts = xmlOptions;
			retThis._DeserializeFixParents(null);
            return retThis;        
        }
        
        public static AllergyTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
	
        public static AllergyTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
        
    }
}
