/*
 * Stores EDIOrderType elements in the inherited CollectionBase list and adds typed accessors,
 * array conversion and XML round-tripping on top of EmfXmlBaseCollection. Add(item), and therefore
 * FromArray, hand elements to AddToListAndApplyFilters; the other entry points write to List
 * directly. The Xml property and both FromXml overloads use EmfXMLSerializer, and the nested
 * Enumerator wraps the base enumerator with a typed Current.
 */
using System;
using Altatec.MessageFramework.Xml;
using System.Collections;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	[Serializable]
	public class EDIOrderTypeCollection : EmfXmlBaseCollection, IEmfComplexList
	{
		public virtual EDIOrderType this[int index] 
		{
			get	
			{
				return (EDIOrderType) List[index];
			}
			set 
			{
				List[index] = value;				
			}
		}


		public static EDIOrderType[] ToArray(EDIOrderTypeCollection EDIOrderTypeCollection)
		{
			if (EDIOrderTypeCollection == null)
			{
				return null;
			}

			return (EDIOrderType[])EDIOrderTypeCollection.InnerList.ToArray(typeof(EDIOrderType));
		}

		/// <summary>
		/// GetLength(0) equals Length for this one-dimensional array; a null array still returns a
		/// new, empty collection rather than null.
		/// </summary>
		public static EDIOrderTypeCollection FromArray (EDIOrderType[] Array)
		{
			EDIOrderTypeCollection Collection = new EDIOrderTypeCollection();
			if (Array == null)
			{
				return Collection;
			}
			
			for (int i = 0; i < Array.GetLength(0); i++)
			{
				Collection.Add(Array[i]);
			}

			return Collection;
		}

		public virtual Int32 Add(EDIOrderType EDIOrderType)
		{
			return AddToListAndApplyFilters(EDIOrderType);
		}

		public virtual EDIOrderType Add()
		{
			EDIOrderType newObj = new EDIOrderType((IEmfXML)this);
			List.Add(newObj);
			return newObj;
		}
		
		/// <summary>
		/// A null argument throws NullReferenceException at GetEnumerator; elements are appended in
		/// the source's order after any that are already present.
		/// </summary>
		public virtual void AddRange(EDIOrderTypeCollection EDIOrderTypeCollection)
		{
			IEnumerator here = EDIOrderTypeCollection.GetEnumerator();
			
			while (here.MoveNext())
			{
				EDIOrderType add = (EDIOrderType) here.Current;
				List.Add(add);
			}
		}
		
		/// <summary>
		/// Membership and IndexOf use the list's Equals comparison; IndexOf returns -1 when the
		/// element is absent.
		/// </summary>
		public virtual Boolean Contains(EDIOrderType EDIOrderType)
		{
			return List.Contains(EDIOrderType);
		}

		public virtual void Remove(EDIOrderType EDIOrderType)
		{
			List.Remove(EDIOrderType);
		}

		public virtual void Insert(int index, EDIOrderType EDIOrderType)
		{
			List.Insert(index, EDIOrderType);
		}
		
		public virtual int IndexOf(EDIOrderType EDIOrderType)
		{
			return List.IndexOf(EDIOrderType);
		}
			
		public virtual Enumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		public EDIOrderTypeCollection (IEmfXML parentObj) : base (parentObj)
		{
		}

		public EDIOrderTypeCollection () : base (null)
		{
		}
				
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		/// <summary>
		/// Reports EDIOrderType as the element type to the base class, which declares this method.
		/// </summary>
		public override Type _GetArrayType()
		{
			return typeof(EDIOrderType);
		}

		/// <summary>
		/// GetType() gives the runtime type, so a subclass is serialized as itself rather than as
		/// EDIOrderTypeCollection.
		/// </summary>
		public virtual String Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml((IEmfXML)this, this.GetType());
			}
		}

		public static EDIOrderTypeCollection FromXml(String Xml)
		{
			EDIOrderTypeCollection obj = (EDIOrderTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderTypeCollection));
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static EDIOrderTypeCollection FromXml(String Xml, EmfXmlOptions xmlOptions)
		{
			EDIOrderTypeCollection obj = (EDIOrderTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderTypeCollection));

			obj._AltatecOpts = xmlOptions;
				
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static EDIOrderTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		
		public static EDIOrderTypeCollection FromLegacyXml(String Xml)
		{
			return null;
		}

		public class Enumerator : IEnumerator
		{
			private IEnumerator _enumerator;
			public Enumerator(EDIOrderTypeCollection Collection)
			{
				_enumerator = ((CollectionBase)Collection).GetEnumerator();
			}

			public virtual EDIOrderType Current
			{
				get	{	return (EDIOrderType)_enumerator.Current; }
			}

			object IEnumerator.Current
			{
				get { return Current; }
			}

			public virtual void Reset()		    {   _enumerator.Reset(); }                        
			/// <summary>
			/// Returns false once the last element has been passed; an empty collection returns
			/// false on the first call.
			/// </summary>
			public virtual Boolean MoveNext()	{	return _enumerator.MoveNext(); }
		}
	}
}
