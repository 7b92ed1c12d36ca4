namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    using System.Collections;


    /// <summary>
    /// Typed list of AlertType items. It does not implement IEnumerable&lt;AlertType&gt;, but
    /// foreach still gets typed items through the public GetEnumerator below.
    /// </summary>
    [Serializable]
    public class AlertTypeCollection : EmfXmlBaseCollection, IEmfComplexList
    {
        public virtual AlertType this[int index]
        {
            get { return (AlertType)List[index]; }
            set { List[index] = value; }
        }

        public static AlertType[] ToArray(AlertTypeCollection AlertTypeCollection)
        {
            if (AlertTypeCollection == null) return null;
            // A null collection gives null. Otherwise the items are copied to a new AlertType
            // array. For example, 2 items give a length-2 array whose edits do not affect the
            // collection.
            return (AlertType[])AlertTypeCollection.InnerList.ToArray(typeof(AlertType));
        }

        public static AlertTypeCollection FromArray(AlertType[] Array)
        {
            AlertTypeCollection col = new AlertTypeCollection();
            // A null array gives an empty collection, never null.
            if (Array == null) return col;

            for (int i = 0; i < Array.GetLength(0);i++ )
            {
                // Add(item) puts each element through AddToListAndApplyFilters.
                col.Add(Array[i]);
            }
            return col;
        }

		
        /// <summary> 
        /// Add
        /// </summary>
        public virtual int Add(AlertType AlertType)
        {
            return base.AddToListAndApplyFilters(AlertType);
        }

        /// <summary> 
        /// Add
        /// </summary>
        public virtual AlertType Add()
        {
            // The new item is parented to this collection and is not passed through
            // AddToListAndApplyFilters.
            AlertType obj = new AlertType(this);
            List.Add(obj);
            return obj;
        }
        
        /// <summary> 
        /// AddRange
        /// </summary>
        public virtual void AddRange(AlertTypeCollection AlertTypeCollection)
        {
            foreach (AlertType data in AlertTypeCollection)
            {
                // Goes straight to List, skipping AddToListAndApplyFilters. A non-empty collection
                // added to itself throws InvalidOperationException, because it is enumerated while
                // growing.
                this.List.Add(data);
            }
        }
		
        /// <summary> 
        /// Indicates whether a specified record exists in the collection.
        /// </summary>
        public virtual bool Contains(AlertType AlertType)
        {
        	
            return List.Contains(AlertType);
        }
		
        /// <summary> 
        /// Remove
        /// </summary>
        public virtual void Remove(AlertType AlertType)
        {
            List.Remove(AlertType);
        }
		
        /// <summary> 
        /// Insert
        /// </summary>
        public virtual void Insert(int index, AlertType AlertType)
        {
            List.Insert(index, AlertType);
        }
        
        /// <summary>
        /// IndexOf
        /// </summary>
        public virtual int IndexOf(AlertType AlertType)
        {
            return List.IndexOf(AlertType);
        }
		
        /// <summary>
        /// GetEnumerator
        /// </summary>
		public new virtual Enumerator GetEnumerator()
		{
			// Hides the base GetEnumerator so foreach receives AlertType items from
			// Enumerator.Current.
			return new Enumerator(this);
		}
		
        /// <summary>
        /// Provides a type-safe Enumerator
        /// </summary>
        public class Enumerator: System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator _enumerator;
			
			public Enumerator(AlertTypeCollection Collection)
            {
                // The cast selects CollectionBase's GetEnumerator rather than this class's, which
                // would only build another Enumerator.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

			/// <summary>
			/// Gets the current element in the collection.
			/// </summary>
            public virtual AlertType Current
            {
                // Before the first MoveNext, or after it returns false, the wrapped enumerator
                // throws InvalidOperationException.
                get { return (AlertType)_enumerator.Current; }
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
        public AlertTypeCollection() : base(null) { }

        /// <summary>
        /// Constructor
        /// new with user defined parent object
        /// </summary>
        public AlertTypeCollection(IEmfXML parentObj) : base(parentObj) { }

		/// <summary>
		/// Adds a new item to the list and returns it
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override System.Type _GetArrayType()
		{
			return typeof(AlertType);
		}
        /// <summary>
        /// serialize the current collection.
        /// </summary>
        public virtual string Xml
        {
            // Uses the runtime type, so a derived collection serializes as itself.
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }            
        }
        public static AlertTypeCollection FromXml(string Xml)
        {
        
            AlertTypeCollection retThis = (AlertTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AlertTypeCollection));
            retThis._DeserializeFixParents(null);
            return retThis;        
        }

        public static AlertTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
        
            AlertTypeCollection retThis = (AlertTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AlertTypeCollection));
		    // Assigned before _DeserializeFixParents so that call sees the options. The
		    // one-argument FromXml never sets them.
		    retThis._AltatecOpts = xmlOptions;
			retThis._DeserializeFixParents(null);
            return retThis;        
        }
        
        public static AlertTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
	
        public static AlertTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
        
    }
}
