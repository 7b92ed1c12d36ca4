/*
 * Wraps a CollectionBase-backed list so callers read and write ConsultationType elements without
 * casting, and converts the list to arrays and to XML. Reads cast each stored object back to
 * ConsultationType. Writes go either through AddToListAndApplyFilters (Add with an argument, and
 * FromArray) or straight to List (the indexer setter, Add(), AddRange and Insert). Xml and FromXml
 * round-trip the list through EmfXMLSerializer, and the nested Enumerator gives foreach typed
 * elements.
 */
using System;
using Altatec.MessageFramework.Xml;
using System.Collections;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	[Serializable]
	public class ConsultationTypeCollection : EmfXmlBaseCollection, IEmfComplexList
	{
		/// <summary>
		/// Valid indexes run from 0 to Count-1; outside that range the list throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public virtual ConsultationType this[int index] 
		{
			get	
			{
				return (ConsultationType) List[index];
			}
			set 
			{
				List[index] = value;				
			}
		}


		/// <summary>
		/// Null in gives null out, while an empty collection gives a zero-length array; passing the
		/// element type to ToArray is what makes the result castable to ConsultationType[].
		/// </summary>
		public static ConsultationType[] ToArray(ConsultationTypeCollection ConsultationTypeCollection)
		{
			if (ConsultationTypeCollection == null)
			{
				return null;
			}

			return (ConsultationType[])ConsultationTypeCollection.InnerList.ToArray(typeof(ConsultationType));
		}

		/// <summary>
		/// Unlike ToArray, a null array yields an empty collection with a null parent instead of
		/// null; a 3-element array becomes three Add(item) calls in index order.
		/// </summary>
		public static ConsultationTypeCollection FromArray (ConsultationType[] Array)
		{
			ConsultationTypeCollection Collection = new ConsultationTypeCollection();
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

		public virtual Int32 Add(ConsultationType ConsultationType)
		{
			return AddToListAndApplyFilters(ConsultationType);
		}

		public virtual ConsultationType Add()
		{
			ConsultationType newObj = new ConsultationType((IEmfXML)this);
			List.Add(newObj);
			return newObj;
		}
		
		/// <summary>
		/// Passing this same collection throws InvalidOperationException, because the first append
		/// invalidates the enumerator being walked; a null argument throws NullReferenceException.
		/// </summary>
		public virtual void AddRange(ConsultationTypeCollection ConsultationTypeCollection)
		{
			IEnumerator here = ConsultationTypeCollection.GetEnumerator();
			
			while (here.MoveNext())
			{
				ConsultationType add = (ConsultationType) here.Current;
				List.Add(add);
			}
		}
		
		public virtual Boolean Contains(ConsultationType ConsultationType)
		{
			return List.Contains(ConsultationType);
		}

		public virtual void Remove(ConsultationType ConsultationType)
		{
			List.Remove(ConsultationType);
		}

		public virtual void Insert(int index, ConsultationType ConsultationType)
		{
			List.Insert(index, ConsultationType);
		}
		
		public virtual int IndexOf(ConsultationType ConsultationType)
		{
			return List.IndexOf(ConsultationType);
		}
			
		public virtual Enumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		public ConsultationTypeCollection (IEmfXML parentObj) : base (parentObj)
		{
		}

		public ConsultationTypeCollection () : base (null)
		{
		}
				
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override Type _GetArrayType()
		{
			return typeof(ConsultationType);
		}

		public virtual String Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml((IEmfXML)this, this.GetType());
			}
		}

		public static ConsultationTypeCollection FromXml(String Xml)
		{
			ConsultationTypeCollection obj = (ConsultationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(ConsultationTypeCollection));
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static ConsultationTypeCollection FromXml(String Xml, EmfXmlOptions xmlOptions)
		{
			ConsultationTypeCollection obj = (ConsultationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(ConsultationTypeCollection));

			obj._AltatecOpts = xmlOptions;
				
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static ConsultationTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		
		public static ConsultationTypeCollection FromLegacyXml(String Xml)
		{
			return null;
		}

		public class Enumerator : IEnumerator
		{
			private IEnumerator _enumerator;
			public Enumerator(ConsultationTypeCollection Collection)
			{
				// The cast picks CollectionBase's untyped enumerator; calling this class's
				// GetEnumerator instead would build another Enumerator and recurse without end.
				_enumerator = ((CollectionBase)Collection).GetEnumerator();
			}

			public virtual ConsultationType Current
			{
				get	{	return (ConsultationType)_enumerator.Current; }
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
