/*
 * Stores BookedPatientsBooked items as a typed list over EmfXmlBaseCollection, so they can be
 * indexed, searched, added, removed, and converted to and from arrays and XML. New items can come
 * in ready-made through Add(item), which calls AddToListAndApplyFilters. They can also be created
 * blank by Add(), with this list as their owner. Reading from XML casts the serializer's result to
 * this type and then runs _DeserializeFixParents before the list is used.
 */
using System;
using System.Collections;
using Altatec.MessageFramework.Xml;


namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    /// <summary>
	/// Strongly typed collection of BookedPatientsBooked
	/// </summary>
    [Serializable()]
	public class BookedPatientsBookedCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<BookedPatientsBooked>, IEmfComplexList
    {
        #region *** Constructors ***
        public BookedPatientsBookedCollection(IEmfXML parentObj) : base(parentObj) { }
		/// <summary>
		/// Builds a list with a null parent; FromArray starts from it.
		/// </summary>
		public BookedPatientsBookedCollection():base(null){ }
		#endregion

		#region *** Indexer ***

		public virtual BookedPatientsBooked this[int index] 
		{
			get { return (BookedPatientsBooked)List[index]; }
			// Replaces the slot without calling AddToListAndApplyFilters.
			set { List[index] = value; }
		}

		#endregion

		#region  --- Methods ---

		public static BookedPatientsBooked[] ToArray( BookedPatientsBookedCollection BookedPatientsBookedCollection)
		{
			if ( BookedPatientsBookedCollection == null )
				return null;
			// Asks InnerList for an array typed as BookedPatientsBooked, which is what makes the
			// cast valid; a null list gives null.
			return (BookedPatientsBooked[]) BookedPatientsBookedCollection.InnerList.ToArray( typeof(BookedPatientsBooked));
		}
		
		public static BookedPatientsBookedCollection FromArray( BookedPatientsBooked[] Array)
		{
			BookedPatientsBookedCollection collection = new BookedPatientsBookedCollection();
			if (Array == null)
				return collection;
			// Copies through Add(item) in index order, so a null array gives an empty list and a
			// two-element array gives two filtered adds.
			for (int i = 0; i < Array.GetLength( 0); ++i)
				collection.Add( Array[i]);
			return collection;
		}
         
		/// <summary>
		/// Add method uses internally to fill child elements of the element
		/// </summary>
		/// <param name="BookedPatientsBooked"> BookedPatientsBooked </param>
		public virtual int Add(BookedPatientsBooked BookedPatientsBooked)
		{
			return this.AddToListAndApplyFilters( BookedPatientsBooked);
		}
         
		/// <summary>
		/// Add method uses internally to fill child elements of the element
		/// </summary>		
		public virtual new BookedPatientsBooked Add()
		{
			// Passing this makes the collection the new item's owner. The item is appended before
			// any field is set, and it is returned blank.
			BookedPatientsBooked item = new BookedPatientsBooked(this);				
			this.List.Add( item);
			return item;
		}

		public virtual void AddRange(BookedPatientsBookedCollection BookedPatientsBookedCollection)
		{
			// GetEnumerator here is the typed iterator below. Items go straight into List,
			// skipping AddToListAndApplyFilters.
			IEnumerator enumerator = BookedPatientsBookedCollection.GetEnumerator();
			while ( enumerator.MoveNext())
                List.Add( (BookedPatientsBooked)enumerator.Current );
		}

		public virtual bool Contains(BookedPatientsBooked BookedPatientsBooked)
		{				
			return List.Contains( BookedPatientsBooked);
		}

		public virtual void Remove(BookedPatientsBooked BookedPatientsBooked)
		{
			List.Remove(BookedPatientsBooked);
		}
		
		public virtual void Insert(int index, BookedPatientsBooked BookedPatientsBooked)
		{
			List.Insert(index, BookedPatientsBooked);
		}
			
		public virtual int IndexOf(BookedPatientsBooked BookedPatientsBooked)
		{
			return List.IndexOf(BookedPatientsBooked);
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
            return typeof(BookedPatientsBooked);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public BookedPatientsBooked LastInList
        {
            get
            {
                // Reads the last slot; on an empty list Count - 1 is -1, which is out of range.
                return this[Count - 1];
            }
        }

        public virtual string Xml
        {
            get
            {
                // Writes the list under its runtime type, so a subclass keeps its own type in the
                // XML.
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static BookedPatientsBookedCollection FromXml(string Xml)
        {
            BookedPatientsBookedCollection returnValue =  (BookedPatientsBookedCollection) EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsBookedCollection));
            returnValue._DeserializeFixParents(null);
            return returnValue;
        }

        public static BookedPatientsBookedCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            BookedPatientsBookedCollection returnValue = (BookedPatientsBookedCollection)EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsBookedCollection));
            // Setting the options first means they are already on the list when
            // _DeserializeFixParents runs.
            returnValue._AltatecOpts = xmlOptions;
            returnValue._DeserializeFixParents(null);
            return returnValue;
        }

        public static BookedPatientsBookedCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static BookedPatientsBookedCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        public virtual new System.Collections.Generic.IEnumerator<BookedPatientsBooked> GetEnumerator()
        {
            // Yields lazily, casting each stored object to BookedPatientsBooked only when it is
            // reached.
            foreach (BookedPatientsBooked item in this.InnerList)
            {
                yield return item;
            }
        }
	}
}
