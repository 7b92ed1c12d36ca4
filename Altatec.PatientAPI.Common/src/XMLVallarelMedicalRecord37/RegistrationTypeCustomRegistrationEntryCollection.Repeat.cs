/*
 * Manages the custom registration entries of a registration as a typed list inside
 * EmfXmlBaseCollection. Items either arrive from a typed array through FromArray, are created in
 * place by Add() or AddToComplexList, or are read from XML. Only the typed Add(item) uses
 * AddToListAndApplyFilters. Every other write goes to List directly. After an XML read, the new
 * collection calls _DeserializeFixParents(null) before it is returned, and only after that can
 * callers rely on each item's parent link.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
using Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	/// <summary>
	/// Also implements IEmfComplexList, so generic message code can add entries without naming this
	/// element type.
	/// </summary>
	[Serializable()]
	public class RegistrationTypeCustomRegistrationEntryCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<RegistrationTypeCustomRegistrationEntry>, IEnumerable, IEmfComplexList
	{
		#region Typed Methods
		/// <summary>
		/// The getter casts whatever List holds at that index. The setter replaces the slot
		/// directly and does not pass the new value through the base class's filters.
		/// </summary>
		public virtual RegistrationTypeCustomRegistrationEntry this[int index]
		{
			get
			{
				return (RegistrationTypeCustomRegistrationEntry)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		public static RegistrationTypeCustomRegistrationEntry[] ToArray(RegistrationTypeCustomRegistrationEntryCollection RegistrationTypeCustomRegistrationEntryCollection)
		{
			if (RegistrationTypeCustomRegistrationEntryCollection == null)
				return null;
			return (RegistrationTypeCustomRegistrationEntry[])RegistrationTypeCustomRegistrationEntryCollection.InnerList.ToArray(typeof(RegistrationTypeCustomRegistrationEntry));
		}

		/// <summary>
		/// Built with the parameterless constructor, so the result has no parent object. A null
		/// array gives an empty collection, and each element is added through the filtering Add.
		/// </summary>
		public static RegistrationTypeCustomRegistrationEntryCollection FromArray(RegistrationTypeCustomRegistrationEntry[] Array)
		{
			RegistrationTypeCustomRegistrationEntryCollection newCollection = new RegistrationTypeCustomRegistrationEntryCollection();

			if (Array == null)
				return newCollection;

			for (int i=0; i<Array.GetLength(0); i++)
				newCollection.Add(Array[i]);
			return newCollection;
		}

		public virtual int Add(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
		{
			return base.AddToListAndApplyFilters(RegistrationTypeCustomRegistrationEntry);
		}

		/// <summary>
		/// The entry is created with this collection as its parent, then appended. It is returned
		/// so the caller can fill it in place.
		/// </summary>
		public virtual RegistrationTypeCustomRegistrationEntry Add()
		{
			RegistrationTypeCustomRegistrationEntry newItem = new RegistrationTypeCustomRegistrationEntry(this);
			List.Add(newItem);
			return newItem;
		}

		/// <summary>
		/// Items are appended in the source's enumeration order and still refer to whatever parent
		/// they had before. No parent link is changed here.
		/// </summary>
		public virtual void AddRange(RegistrationTypeCustomRegistrationEntryCollection RegistrationTypeCustomRegistrationEntryCollection)
		{
			System.Collections.IEnumerator enumerator = RegistrationTypeCustomRegistrationEntryCollection.GetEnumerator();
			while(enumerator.MoveNext())
			{
				RegistrationTypeCustomRegistrationEntry c = (RegistrationTypeCustomRegistrationEntry)enumerator.Current;
				List.Add(c);
			}
		}

		public virtual bool Contains(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
		{
			return List.Contains(RegistrationTypeCustomRegistrationEntry);
		}

		public virtual void Remove(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
		{
			List.Remove(RegistrationTypeCustomRegistrationEntry);
		}

		public virtual void Insert(int index, RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
		{
			List.Insert(index, RegistrationTypeCustomRegistrationEntry);
		}

		public virtual int IndexOf(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry)
		{
			return List.IndexOf(RegistrationTypeCustomRegistrationEntry);
		}

		#endregion
		/// <summary>
		/// parentObj is stored by the base class as this list's owner in the message tree.
		/// </summary>
		public RegistrationTypeCustomRegistrationEntryCollection(IEmfXML parentObj) : base(parentObj)
		{         
		}

		public RegistrationTypeCustomRegistrationEntryCollection() : base(null)
		{         
		}

		#region IEmfComplexList Members

		/// <summary>
		/// Delegates to Add(), so the returned object is already in the list and already parented.
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return this.Add();
		}
		#endregion

		#region Implementation of IEmfXML
		/// <summary>
		/// Reports the element type to the base class, which has no other way to learn it.
		/// </summary>
		public override Type _GetArrayType()
		{
			return typeof(RegistrationTypeCustomRegistrationEntry);
		}

		/// <summary>
		/// Kept out of XML by XmlIgnore, so it is never written as an element. On an empty list
		/// Count-1 is -1 and the lookup fails.
		/// </summary>
		[XmlIgnore()]
        public RegistrationTypeCustomRegistrationEntry LastInList
		{
			get
			{
				return this[this.Count-1];
			}             
		}
 
		/// <summary>
		/// The whole list, including each entry, is serialized as the collection's runtime type.
		/// </summary>
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, base.GetType());
			} 
		}

		/// <summary>
		/// Without the _DeserializeFixParents call, the items would come back from the serializer
		/// with no link to this collection.
		/// </summary>
		public static RegistrationTypeCustomRegistrationEntryCollection FromXml(string Xml)
		{
			RegistrationTypeCustomRegistrationEntryCollection obj = (RegistrationTypeCustomRegistrationEntryCollection)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntryCollection));
			obj._DeserializeFixParents(null);
			return obj;
		}


        /// <summary>
        /// Same as FromXml, except the given options are set on the object first, before parents
        /// are fixed.
        /// </summary>
        public static RegistrationTypeCustomRegistrationEntryCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            RegistrationTypeCustomRegistrationEntryCollection obj = (RegistrationTypeCustomRegistrationEntryCollection)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntryCollection));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static RegistrationTypeCustomRegistrationEntryCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static RegistrationTypeCustomRegistrationEntryCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        #endregion

        #region IEnumerable<RegistrationTypeCustomRegistrationEntry> Members

        /// <summary>
        /// Reads InnerList directly and yields each entry lazily, one at a time.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerator<RegistrationTypeCustomRegistrationEntry> GetEnumerator()
        {
            foreach (RegistrationTypeCustomRegistrationEntry item in InnerList)
                yield return item;
        }

        #endregion
    }
	 
}
