/*
 * Wraps EmfXmlBaseCollection as a list that holds only AppointmentType items, and moves them
 * between arrays, XML strings and the list. Add(item) and FromArray append through
 * AddToListAndApplyFilters. Add() and AddToComplexList create a blank item owned by this list and
 * append it directly. A list read by FromXml is passed to _DeserializeFixParents before any caller
 * sees it.
 */
using System;
using System.Collections;
using Altatec.MessageFramework.Xml;


namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    /// <summary>
	/// Strongly typed collection of AppointmentType
	/// </summary>
    [Serializable()]
	public class AppointmentTypeCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<AppointmentType>, IEmfComplexList
    {
        #region *** Constructors ***
        /// <summary>
        /// Ties the list to a parent object, but items made by Add() are still given the list
        /// itself, not this parent.
        /// </summary>
        public AppointmentTypeCollection(IEmfXML parentObj) : base(parentObj) { }
		public AppointmentTypeCollection():base(null){ }
		#endregion

		#region *** Indexer ***

		public virtual AppointmentType this[int index] 
		{
			get { return (AppointmentType)List[index]; }
			// Assigning replaces the slot directly and bypasses AddToListAndApplyFilters.
			set { List[index] = value; }
		}

		#endregion

		#region  --- Methods ---

		public static AppointmentType[] ToArray( AppointmentTypeCollection AppointmentTypeCollection)
		{
			if ( AppointmentTypeCollection == null )
				return null;
			// InnerList is asked for an array whose element type is AppointmentType, so the cast
			// to AppointmentType[] holds.
			return (AppointmentType[]) AppointmentTypeCollection.InnerList.ToArray( typeof(AppointmentType));
		}
		
		public static AppointmentTypeCollection FromArray( AppointmentType[] Array)
		{
			AppointmentTypeCollection collection = new AppointmentTypeCollection();
			// A null array gives an empty list and never null, so callers can use the result at
			// once.
			if (Array == null)
				return collection;
			for (int i = 0; i < Array.GetLength( 0); ++i)
				collection.Add( Array[i]);
			return collection;
		}
         
		/// <summary>
		/// Add method uses internally to fill child elements of the element
		/// </summary>
		/// <param name="AppointmentType"> AppointmentType </param>
		public virtual int Add(AppointmentType AppointmentType)
		{
			// The returned index is whatever AddToListAndApplyFilters reports for this item.
			return this.AddToListAndApplyFilters( AppointmentType);
		}
         
		/// <summary>
		/// Add method uses internally to fill child elements of the element
		/// </summary>		
		public virtual new AppointmentType Add()
		{
			AppointmentType item = new AppointmentType(this);				
			this.List.Add( item);
			return item;
		}

		public virtual void AddRange(AppointmentTypeCollection AppointmentTypeCollection)
		{
			IEnumerator enumerator = AppointmentTypeCollection.GetEnumerator();
			while ( enumerator.MoveNext())
                List.Add( (AppointmentType)enumerator.Current );
		}

		public virtual bool Contains(AppointmentType AppointmentType)
		{				
			return List.Contains( AppointmentType);
		}

		public virtual void Remove(AppointmentType AppointmentType)
		{
			List.Remove(AppointmentType);
		}
		
		public virtual void Insert(int index, AppointmentType AppointmentType)
		{
			List.Insert(index, AppointmentType);
		}
			
		public virtual int IndexOf(AppointmentType AppointmentType)
		{
			return List.IndexOf(AppointmentType);
		}


		#endregion

        #region IEmfComplexList Members

        public IEmfXML AddToComplexList()
        {
            // Gives code that knows the list only as IEmfComplexList a way to append a blank item
            // of the right element type, handed back as IEmfXML.
            return this.Add();
        }

        #endregion

        public override Type _GetArrayType()
        {
            return typeof(AppointmentType);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public AppointmentType LastInList
        {
            get
            {
                // Count - 1 is the last slot, so with three items this reads index 2, and an empty
                // list reads index -1.
                return this[Count - 1];
            }
        }

        public virtual string Xml
        {
            get
            {
                // Serializes with the runtime type, so a subclass is written as itself.
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static AppointmentTypeCollection FromXml(string Xml)
        {
            AppointmentTypeCollection returnValue =  (AppointmentTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeCollection));
            returnValue._DeserializeFixParents(null);
            return returnValue;
        }

        public static AppointmentTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AppointmentTypeCollection returnValue = (AppointmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeCollection));
            // The options are stored before _DeserializeFixParents runs, so they are already on
            // the list during that call.
            returnValue._AltatecOpts = xmlOptions;
            returnValue._DeserializeFixParents(null);
            return returnValue;
        }

        public static AppointmentTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static AppointmentTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        public virtual new System.Collections.Generic.IEnumerator<AppointmentType> GetEnumerator()
        {
            foreach (AppointmentType item in this.InnerList)
            {
                yield return item;
            }
        }
	}
}
