/*
 * Holds an ordered list of AllergyType items on top of EmfXmlBaseCollection and converts it to and
 * from arrays and XML strings. Items arrive by several routes. Add(item) passes through
 * AddToListAndApplyFilters, while Add(), AddRange and the indexer setter write to List directly.
 * FromXml deserializes a whole list and calls _DeserializeFixParents before returning it. The Xml
 * property goes the other way.
 */
using System;
using System.Collections;
using Altatec.MessageFramework.Xml;


namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    /// <summary>
	/// Strongly typed collection of AllergyType
	/// </summary>
    [Serializable()]
	public class AllergyTypeCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<AllergyType>, IEmfComplexList
    {
        #region *** Constructors ***
        public AllergyTypeCollection(IEmfXML parentObj) : base(parentObj) { }
		/// <summary>
		/// Makes a list with a null parent; FromArray builds its result from this constructor.
		/// </summary>
		public AllergyTypeCollection():base(null){ }
		#endregion

		#region *** Indexer ***

		public virtual AllergyType this[int index] 
		{
			get { return (AllergyType)List[index]; }
			set { List[index] = value; }
		}

		#endregion

		#region  --- Methods ---

		public static AllergyType[] ToArray( AllergyTypeCollection AllergyTypeCollection)
		{
			// A null list yields a null array, whereas FromArray turns a null array into an empty
			// list, so the pair differ on null.
			if ( AllergyTypeCollection == null )
				return null;
			return (AllergyType[]) AllergyTypeCollection.InnerList.ToArray( typeof(AllergyType));
		}
		
		public static AllergyTypeCollection FromArray( AllergyType[] Array)
		{
			AllergyTypeCollection collection = new AllergyTypeCollection();
			if (Array == null)
				return collection;
			// Elements go through Add(item) in array order, so a three-element array makes three
			// AddToListAndApplyFilters calls, for elements 0, 1 and 2.
			for (int i = 0; i < Array.GetLength( 0); ++i)
				collection.Add( Array[i]);
			return collection;
		}
         
		/// <summary>
		/// Add method uses internally to fill child elements of the element
		/// </summary>
		/// <param name="AllergyType"> AllergyType </param>
		public virtual int Add(AllergyType AllergyType)
		{
			return this.AddToListAndApplyFilters( AllergyType);
		}
         
		/// <summary>
		/// Add method uses internally to fill child elements of the element
		/// </summary>		
		public virtual new AllergyType Add()
		{
			// The new item receives this collection through its constructor before it is appended,
			// and it comes back blank for the caller to fill.
			AllergyType item = new AllergyType(this);				
			this.List.Add( item);
			return item;
		}

		public virtual void AddRange(AllergyTypeCollection AllergyTypeCollection)
		{
			// GetEnumerator resolves to the typed iterator below. Each item is appended with
			// List.Add, so none of them passes through AddToListAndApplyFilters as Add(item)
			// would.
			IEnumerator enumerator = AllergyTypeCollection.GetEnumerator();
			while ( enumerator.MoveNext())
                List.Add( (AllergyType)enumerator.Current );
		}

		public virtual bool Contains(AllergyType AllergyType)
		{				
			return List.Contains( AllergyType);
		}

		public virtual void Remove(AllergyType AllergyType)
		{
			List.Remove(AllergyType);
		}
		
		public virtual void Insert(int index, AllergyType AllergyType)
		{
			List.Insert(index, AllergyType);
		}
			
		public virtual int IndexOf(AllergyType AllergyType)
		{
			return List.IndexOf(AllergyType);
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
            return typeof(AllergyType);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public AllergyType LastInList
        {
            get
            {
                // On an empty list this asks for index -1, which is out of range.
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

        public static AllergyTypeCollection FromXml(string Xml)
        {
            AllergyTypeCollection returnValue =  (AllergyTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(AllergyTypeCollection));
            // Runs on every list read from XML before it is returned, with null as the parent.
            returnValue._DeserializeFixParents(null);
            return returnValue;
        }

        public static AllergyTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AllergyTypeCollection returnValue = (AllergyTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AllergyTypeCollection));
            returnValue._AltatecOpts = xmlOptions;
            returnValue._DeserializeFixParents(null);
            return returnValue;
        }

        public static AllergyTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static AllergyTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        public virtual new System.Collections.Generic.IEnumerator<AllergyType> GetEnumerator()
        {
            // Yields lazily from InnerList, casting each stored object to AllergyType as it is
            // reached.
            foreach (AllergyType item in this.InnerList)
            {
                yield return item;
            }
        }
	}
}
