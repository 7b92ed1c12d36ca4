namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    using System.Collections;


    /// <summary>
    /// Typed list of AppointmentType items. It lacks IEnumerable&lt;AppointmentType&gt;, so typed
    /// foreach works only through the public GetEnumerator below.
    /// </summary>
    [Serializable]
    public class AppointmentTypeCollection : EmfXmlBaseCollection, IEmfComplexList
    {
        public virtual AppointmentType this[int index]
        {
            get { return (AppointmentType)List[index]; }
            set { List[index] = value; }
        }

        public static AppointmentType[] ToArray(AppointmentTypeCollection AppointmentTypeCollection)
        {
            if (AppointmentTypeCollection == null) return null;
            // A null collection gives null. Otherwise the items are copied into a new
            // AppointmentType array. For example, 3 items give a length-3 array, and edits to it
            // leave the collection unchanged.
            return (AppointmentType[])AppointmentTypeCollection.InnerList.ToArray(typeof(AppointmentType));
        }

        public static AppointmentTypeCollection FromArray(AppointmentType[] Array)
        {
            AppointmentTypeCollection col = new AppointmentTypeCollection();
            // A null array produces an empty collection, so this never returns null.
            if (Array == null) return col;

            for (int i = 0; i < Array.GetLength(0);i++ )
            {
                // Add(item) makes every element pass AddToListAndApplyFilters.
                col.Add(Array[i]);
            }
            return col;
        }

		
        /// <summary> 
        /// Add
        /// </summary>
        public virtual int Add(AppointmentType AppointmentType)
        {
            return base.AddToListAndApplyFilters(AppointmentType);
        }

        /// <summary> 
        /// Add
        /// </summary>
        public virtual AppointmentType Add()
        {
            // The new item is parented to this collection and does not pass
            // AddToListAndApplyFilters.
            AppointmentType obj = new AppointmentType(this);
            List.Add(obj);
            return obj;
        }
        
        /// <summary> 
        /// AddRange
        /// </summary>
        public virtual void AddRange(AppointmentTypeCollection AppointmentTypeCollection)
        {
            // Adds through List directly, skipping AddToListAndApplyFilters. A non-empty
            // collection passed to its own AddRange throws InvalidOperationException, as it grows
            // during enumeration.
            foreach (AppointmentType data in AppointmentTypeCollection)
            {
                this.List.Add(data);
            }
        }
		
        /// <summary> 
        /// Indicates whether a specified record exists in the collection.
        /// </summary>
        public virtual bool Contains(AppointmentType AppointmentType)
        {
        	
            return List.Contains(AppointmentType);
        }
		
        /// <summary> 
        /// Remove
        /// </summary>
        public virtual void Remove(AppointmentType AppointmentType)
        {
            List.Remove(AppointmentType);
        }
		
        /// <summary> 
        /// Insert
        /// </summary>
        public virtual void Insert(int index, AppointmentType AppointmentType)
        {
            List.Insert(index, AppointmentType);
        }
        
        /// <summary>
        /// IndexOf
        /// </summary>
        public virtual int IndexOf(AppointmentType AppointmentType)
        {
            return List.IndexOf(AppointmentType);
        }
		
        /// <summary>
        /// GetEnumerator
        /// </summary>
		public new virtual Enumerator GetEnumerator()
		{
			// Hides the base GetEnumerator so foreach gets AppointmentType items.
			return new Enumerator(this);
		}
		
        /// <summary>
        /// Provides a type-safe Enumerator
        /// </summary>
        public class Enumerator: System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator _enumerator;
			
			public Enumerator(AppointmentTypeCollection Collection)
            {
                // The cast picks CollectionBase's GetEnumerator, not this class's, which would
                // only create another Enumerator.
                _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
            }

			/// <summary>
			/// Gets the current element in the collection.
			/// </summary>
            public virtual AppointmentType Current
            {
                // Reading this before the first MoveNext, or after MoveNext returns false, throws
                // InvalidOperationException.
                get { return (AppointmentType)_enumerator.Current; }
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
                // Changing the collection after the enumerator is created makes Reset and MoveNext
                // throw InvalidOperationException.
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
        public AppointmentTypeCollection() : base(null) { }

        /// <summary>
        /// Constructor
        /// new with user defined parent object
        /// </summary>
        public AppointmentTypeCollection(IEmfXML parentObj) : base(parentObj) { }

		/// <summary>
		/// Adds a new item to the list and returns it
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override System.Type _GetArrayType()
		{
			return typeof(AppointmentType);
		}
        /// <summary>
        /// serialize the current collection.
        /// </summary>
        public virtual string Xml
        {
            // Uses the runtime type, so a derived collection serializes as itself.
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }            
        }
        public static AppointmentTypeCollection FromXml(string Xml)
        {
        
            AppointmentTypeCollection retThis = (AppointmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeCollection));
            retThis._DeserializeFixParents(null);
            return retThis;        
        }

        public static AppointmentTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
        
            AppointmentTypeCollection retThis = (AppointmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeCollection));
		    // Options are assigned before _DeserializeFixParents so that call can see them. The
		    // one-argument FromXml never assigns them.
		    retThis._AltatecOpts = xmlOptions;
			retThis._DeserializeFixParents(null);
            return retThis;        
        }
        
        public static AppointmentTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
	
        public static AppointmentTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
        
    }
}
