/*
 * Keeps an ordered list of ReferralType items and converts it to and from typed arrays and XML.
 * Items enter in two ways. Add(item) routes through the base class's filtering add, while Add(),
 * AddRange, Insert and the indexer setter write straight to List. Add() gives each new item this
 * collection as its parent at construction. FromXml instead rebuilds the parent links after
 * reading, by calling _DeserializeFixParents on the new object.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
using Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	[Serializable()]
	public class ReferralTypeCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<ReferralType>, IEnumerable, IEmfComplexList
	{
		#region Typed Methods
		public virtual ReferralType this[int index]
		{
			get
			{
				return (ReferralType)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// A null collection gives null back, not an empty array.
		/// </summary>
		public static ReferralType[] ToArray(ReferralTypeCollection ReferralTypeCollection)
		{
			if (ReferralTypeCollection == null)
				return null;
			return (ReferralType[])ReferralTypeCollection.InnerList.ToArray(typeof(ReferralType));
		}

		/// <summary>
		/// Unlike ToArray, a null array yields an empty collection rather than null. Each element
		/// goes through Add(ReferralType), so the base class's filters see every one.
		/// </summary>
		public static ReferralTypeCollection FromArray(ReferralType[] Array)
		{
			ReferralTypeCollection newCollection = new ReferralTypeCollection();

			if (Array == null)
				return newCollection;

			for (int i=0; i<Array.GetLength(0); i++)
				newCollection.Add(Array[i]);
			return newCollection;
		}

		public virtual int Add(ReferralType ReferralType)
		{
			return base.AddToListAndApplyFilters(ReferralType);
		}

		/// <summary>
		/// The new item is built with this collection as its parent and appended directly, without
		/// passing through AddToListAndApplyFilters.
		/// </summary>
		public virtual ReferralType Add()
		{
			ReferralType newItem = new ReferralType(this);
			List.Add(newItem);
			return newItem;
		}

		public virtual void AddRange(ReferralTypeCollection ReferralTypeCollection)
		{
			System.Collections.IEnumerator enumerator = ReferralTypeCollection.GetEnumerator();
			while(enumerator.MoveNext())
			{
				ReferralType c = (ReferralType)enumerator.Current;
				List.Add(c);
			}
		}

		public virtual bool Contains(ReferralType ReferralType)
		{
			return List.Contains(ReferralType);
		}

		public virtual void Remove(ReferralType ReferralType)
		{
			List.Remove(ReferralType);
		}

		public virtual void Insert(int index, ReferralType ReferralType)
		{
			List.Insert(index, ReferralType);
		}

		public virtual int IndexOf(ReferralType ReferralType)
		{
			return List.IndexOf(ReferralType);
		}

		#endregion
		public ReferralTypeCollection(IEmfXML parentObj) : base(parentObj)
		{         
		}

		public ReferralTypeCollection() : base(null)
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
			return typeof(ReferralType);
		}

		/// <summary>
		/// With three items, Count-1 is 2, the last index. On an empty list the index is -1, which
		/// is out of range.
		/// </summary>
		[XmlIgnore()]
        public ReferralType LastInList
		{
			get
			{
				return this[this.Count-1];
			}             
		}
 
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, base.GetType());
			} 
		}

		/// <summary>
		/// Passing null marks this collection as the top of the tree when parent links are rebuilt
		/// for the items just read.
		/// </summary>
		public static ReferralTypeCollection FromXml(string Xml)
		{
			ReferralTypeCollection obj = (ReferralTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(ReferralTypeCollection));
			obj._DeserializeFixParents(null);
			return obj;
		}


        public static ReferralTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            ReferralTypeCollection obj = (ReferralTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(ReferralTypeCollection));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static ReferralTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static ReferralTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        #endregion

        #region IEnumerable<ReferralType> Members

        /// <summary>
        /// InnerList is walked lazily, so each item is cast to ReferralType only as the caller
        /// advances.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerator<ReferralType> GetEnumerator()
        {
            foreach (ReferralType item in InnerList)
                yield return item;
        }

        #endregion
    }
	 
}
