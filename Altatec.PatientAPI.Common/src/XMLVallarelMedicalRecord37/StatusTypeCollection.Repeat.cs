/*
 * Wraps an ordered list of StatusType items for the record message, with typed access, array
 * conversion and XML text in both directions. EmfXmlBaseCollection supplies the storage, the
 * parent reference and the filtering add used by Add(item). When items are created through Add(),
 * they take this collection as parent at once. When they come from XML, they receive it afterwards
 * through _DeserializeFixParents.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
using Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	[Serializable()]
	public class StatusTypeCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<StatusType>, IEnumerable, IEmfComplexList
	{
		#region Typed Methods
		public virtual StatusType this[int index]
		{
			get
			{
				return (StatusType)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Returns null for a null collection. Otherwise the elements come back in list order as a
		/// StatusType array.
		/// </summary>
		public static StatusType[] ToArray(StatusTypeCollection StatusTypeCollection)
		{
			if (StatusTypeCollection == null)
				return null;
			return (StatusType[])StatusTypeCollection.InnerList.ToArray(typeof(StatusType));
		}

		public static StatusTypeCollection FromArray(StatusType[] Array)
		{
			StatusTypeCollection newCollection = new StatusTypeCollection();

			if (Array == null)
				return newCollection;

			for (int i=0; i<Array.GetLength(0); i++)
				newCollection.Add(Array[i]);
			return newCollection;
		}

		/// <summary>
		/// Index results come from AddToListAndApplyFilters, unlike Insert and AddRange, which
		/// bypass it.
		/// </summary>
		public virtual int Add(StatusType StatusType)
		{
			return base.AddToListAndApplyFilters(StatusType);
		}

		/// <summary>
		/// Creates an empty StatusType that already points at this collection, appends it, and
		/// hands it back for the caller to fill.
		/// </summary>
		public virtual StatusType Add()
		{
			StatusType newItem = new StatusType(this);
			List.Add(newItem);
			return newItem;
		}

		public virtual void AddRange(StatusTypeCollection StatusTypeCollection)
		{
			System.Collections.IEnumerator enumerator = StatusTypeCollection.GetEnumerator();
			while(enumerator.MoveNext())
			{
				StatusType c = (StatusType)enumerator.Current;
				List.Add(c);
			}
		}

		public virtual bool Contains(StatusType StatusType)
		{
			return List.Contains(StatusType);
		}

		public virtual void Remove(StatusType StatusType)
		{
			List.Remove(StatusType);
		}

		public virtual void Insert(int index, StatusType StatusType)
		{
			List.Insert(index, StatusType);
		}

		public virtual int IndexOf(StatusType StatusType)
		{
			return List.IndexOf(StatusType);
		}

		#endregion
		public StatusTypeCollection(IEmfXML parentObj) : base(parentObj)
		{         
		}

		/// <summary>
		/// The parameterless form leaves the parent null. FromArray uses it.
		/// </summary>
		public StatusTypeCollection() : base(null)
		{         
		}

		#region IEmfComplexList Members

		public IEmfXML AddToComplexList()
		{
			return this.Add();
		}
		#endregion

		#region Implementation of IEmfXML
		public override Type _GetArrayType()
		{
			return typeof(StatusType);
		}

		/// <summary>
		/// Throws on an empty list, because Count-1 is then -1. With one item it returns index 0.
		/// </summary>
		[XmlIgnore()]
        public StatusType LastInList
		{
			get
			{
				return this[this.Count-1];
			}             
		}
 
		/// <summary>
		/// Uses the runtime type of this object, even though it is reached through base.
		/// </summary>
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, base.GetType());
			} 
		}

		public static StatusTypeCollection FromXml(string Xml)
		{
			StatusTypeCollection obj = (StatusTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(StatusTypeCollection));
			obj._DeserializeFixParents(null);
			return obj;
		}


        /// <summary>
        /// The options must be assigned before _DeserializeFixParents, so the fix-up runs with them
        /// in place.
        /// </summary>
        public static StatusTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            StatusTypeCollection obj = (StatusTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(StatusTypeCollection));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static StatusTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static StatusTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        #endregion

        #region IEnumerable<StatusType> Members

        /// <summary>
        /// Enumerates InnerList lazily, yielding typed StatusType items in stored order.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerator<StatusType> GetEnumerator()
        {
            foreach (StatusType item in InnerList)
                yield return item;
        }

        #endregion
    }
	 
}
