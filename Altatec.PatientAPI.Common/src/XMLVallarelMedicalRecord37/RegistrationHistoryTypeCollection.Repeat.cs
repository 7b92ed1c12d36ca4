/*
 * Holds the registration history entries of a record as a typed list on top of
 * EmfXmlBaseCollection, which owns the storage and the parent reference. Single items added with
 * Add(item), and whole arrays passed to FromArray, go through the base class's filtering add.
 * AddRange and Insert append to List unfiltered. XML text is produced by the Xml property. It is
 * read back by FromXml, which must call _DeserializeFixParents before returning so the items
 * regain their links to this collection.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
using Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	[Serializable()]
	public class RegistrationHistoryTypeCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<RegistrationHistoryType>, IEnumerable, IEmfComplexList
	{
		#region Typed Methods
		public virtual RegistrationHistoryType this[int index]
		{
			get
			{
				return (RegistrationHistoryType)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Casts to a RegistrationHistoryType array, so every stored element must be of that type
		/// for the conversion to work.
		/// </summary>
		public static RegistrationHistoryType[] ToArray(RegistrationHistoryTypeCollection RegistrationHistoryTypeCollection)
		{
			if (RegistrationHistoryTypeCollection == null)
				return null;
			return (RegistrationHistoryType[])RegistrationHistoryTypeCollection.InnerList.ToArray(typeof(RegistrationHistoryType));
		}

		public static RegistrationHistoryTypeCollection FromArray(RegistrationHistoryType[] Array)
		{
			RegistrationHistoryTypeCollection newCollection = new RegistrationHistoryTypeCollection();

			if (Array == null)
				return newCollection;

			// GetLength(0) is the array's length, so a three-element array makes three calls to
			// Add, in order.
			for (int i=0; i<Array.GetLength(0); i++)
				newCollection.Add(Array[i]);
			return newCollection;
		}

		/// <summary>
		/// The return value is whatever index AddToListAndApplyFilters reports for the added item.
		/// </summary>
		public virtual int Add(RegistrationHistoryType RegistrationHistoryType)
		{
			return base.AddToListAndApplyFilters(RegistrationHistoryType);
		}

		public virtual RegistrationHistoryType Add()
		{
			RegistrationHistoryType newItem = new RegistrationHistoryType(this);
			List.Add(newItem);
			return newItem;
		}

		/// <summary>
		/// Walks the source through its own enumerator and appends each item to List in order,
		/// skipping the filtering add. A null source collection fails at the GetEnumerator call.
		/// </summary>
		public virtual void AddRange(RegistrationHistoryTypeCollection RegistrationHistoryTypeCollection)
		{
			System.Collections.IEnumerator enumerator = RegistrationHistoryTypeCollection.GetEnumerator();
			while(enumerator.MoveNext())
			{
				RegistrationHistoryType c = (RegistrationHistoryType)enumerator.Current;
				List.Add(c);
			}
		}

		public virtual bool Contains(RegistrationHistoryType RegistrationHistoryType)
		{
			return List.Contains(RegistrationHistoryType);
		}

		public virtual void Remove(RegistrationHistoryType RegistrationHistoryType)
		{
			List.Remove(RegistrationHistoryType);
		}

		public virtual void Insert(int index, RegistrationHistoryType RegistrationHistoryType)
		{
			List.Insert(index, RegistrationHistoryType);
		}

		public virtual int IndexOf(RegistrationHistoryType RegistrationHistoryType)
		{
			return List.IndexOf(RegistrationHistoryType);
		}

		#endregion
		/// <summary>
		/// parentObj is handed to the base class as the owner of this list. The parameterless form
		/// below passes null, for a list with no owner yet.
		/// </summary>
		public RegistrationHistoryTypeCollection(IEmfXML parentObj) : base(parentObj)
		{         
		}

		public RegistrationHistoryTypeCollection() : base(null)
		{         
		}

		#region IEmfComplexList Members

		/// <summary>
		/// Lets code that only knows IEmfComplexList grow this list by one empty, already-parented
		/// item and fill it in through IEmfXML.
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return this.Add();
		}
		#endregion

		#region Implementation of IEmfXML
		public override Type _GetArrayType()
		{
			return typeof(RegistrationHistoryType);
		}

		[XmlIgnore()]
        public RegistrationHistoryType LastInList
		{
			get
			{
				return this[this.Count-1];
			}             
		}
 
		/// <summary>
		/// base.GetType() still returns the runtime type, so a subclass is written out as itself.
		/// </summary>
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, base.GetType());
			} 
		}

		public static RegistrationHistoryTypeCollection FromXml(string Xml)
		{
			RegistrationHistoryTypeCollection obj = (RegistrationHistoryTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationHistoryTypeCollection));
			obj._DeserializeFixParents(null);
			return obj;
		}


        /// <summary>
        /// The options are stored before the parent fix-up, so they are already set when it runs.
        /// </summary>
        public static RegistrationHistoryTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            RegistrationHistoryTypeCollection obj = (RegistrationHistoryTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationHistoryTypeCollection));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static RegistrationHistoryTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static RegistrationHistoryTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        #endregion

        #region IEnumerable<RegistrationHistoryType> Members

        /// <summary>
        /// Typed counterpart of the base enumeration, so foreach over this collection yields
        /// RegistrationHistoryType items without casts.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerator<RegistrationHistoryType> GetEnumerator()
        {
            foreach (RegistrationHistoryType item in InnerList)
                yield return item;
        }

        #endregion
    }
	 
}
