/*
 * Keeps DiaryType elements in the base collection's untyped list and exposes them with typed add,
 * lookup, removal and enumeration. Add(item) and FromArray go through the base's
 * AddToListAndApplyFilters, whereas Add(), AddRange, Insert and the indexer setter write to List
 * without it. Xml serializes the whole list with EmfXMLSerializer, and FromXml deserializes and
 * then runs _DeserializeFixParents before handing the object back.
 */
using System;
using Altatec.MessageFramework.Xml;
using System.Collections;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	[Serializable]
	public class DiaryTypeCollection : EmfXmlBaseCollection, IEmfComplexList
	{
		public virtual DiaryType this[int index] 
		{
			get	
			{
				return (DiaryType) List[index];
			}
			set 
			{
				List[index] = value;				
			}
		}


		public static DiaryType[] ToArray(DiaryTypeCollection DiaryTypeCollection)
		{
			if (DiaryTypeCollection == null)
			{
				return null;
			}

			return (DiaryType[])DiaryTypeCollection.InnerList.ToArray(typeof(DiaryType));
		}

		public static DiaryTypeCollection FromArray (DiaryType[] Array)
		{
			DiaryTypeCollection Collection = new DiaryTypeCollection();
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

		public virtual Int32 Add(DiaryType DiaryType)
		{
			return AddToListAndApplyFilters(DiaryType);
		}

		/// <summary>
		/// Constructs the new element with this collection as its parent and appends it directly,
		/// so the caller fills in the returned element in place.
		/// </summary>
		public virtual DiaryType Add()
		{
			DiaryType newObj = new DiaryType((IEmfXML)this);
			List.Add(newObj);
			return newObj;
		}
		
		public virtual void AddRange(DiaryTypeCollection DiaryTypeCollection)
		{
			IEnumerator here = DiaryTypeCollection.GetEnumerator();
			
			while (here.MoveNext())
			{
				DiaryType add = (DiaryType) here.Current;
				List.Add(add);
			}
		}
		
		public virtual Boolean Contains(DiaryType DiaryType)
		{
			return List.Contains(DiaryType);
		}

		/// <summary>
		/// CollectionBase's Remove throws ArgumentException when the element is not in the list, so
		/// callers unsure of membership should check Contains first.
		/// </summary>
		public virtual void Remove(DiaryType DiaryType)
		{
			List.Remove(DiaryType);
		}

		/// <summary>
		/// The index may equal Count, which appends; anything below 0 or above Count throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public virtual void Insert(int index, DiaryType DiaryType)
		{
			List.Insert(index, DiaryType);
		}
		
		public virtual int IndexOf(DiaryType DiaryType)
		{
			return List.IndexOf(DiaryType);
		}
			
		public virtual Enumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		public DiaryTypeCollection (IEmfXML parentObj) : base (parentObj)
		{
		}

		public DiaryTypeCollection () : base (null)
		{
		}
				
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override Type _GetArrayType()
		{
			return typeof(DiaryType);
		}

		public virtual String Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml((IEmfXML)this, this.GetType());
			}
		}

		public static DiaryTypeCollection FromXml(String Xml)
		{
			DiaryTypeCollection obj = (DiaryTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(DiaryTypeCollection));
			obj._DeserializeFixParents(null);
			return obj;
		}

		/// <summary>
		/// The options are stored only after EmfXMLSerializer.FromXml returns, so the deserializer
		/// itself never sees them; they are set before _DeserializeFixParents runs.
		/// </summary>
		public static DiaryTypeCollection FromXml(String Xml, EmfXmlOptions xmlOptions)
		{
			DiaryTypeCollection obj = (DiaryTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(DiaryTypeCollection));

			obj._AltatecOpts = xmlOptions;
				
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static DiaryTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		
		public static DiaryTypeCollection FromLegacyXml(String Xml)
		{
			return null;
		}

		public class Enumerator : IEnumerator
		{
			private IEnumerator _enumerator;
			public Enumerator(DiaryTypeCollection Collection)
			{
				_enumerator = ((CollectionBase)Collection).GetEnumerator();
			}

			/// <summary>
			/// Reading this before the first MoveNext, or after MoveNext has returned false, throws
			/// InvalidOperationException from the wrapped enumerator.
			/// </summary>
			public virtual DiaryType Current
			{
				get	{	return (DiaryType)_enumerator.Current; }
			}

			object IEnumerator.Current
			{
				get { return Current; }
			}

			public virtual void Reset()		    {   _enumerator.Reset(); }                        
			public virtual Boolean MoveNext()	{	return _enumerator.MoveNext(); }
		}
	}
}
