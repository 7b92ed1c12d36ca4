/*
 * Keeps an ordered list of ElementListTypeConsultationElement objects inside
 * EmfXmlBaseCollection's untyped storage and presents it as a typed collection. Every read casts
 * the stored object back to the element type. New elements arrive through Add(item), which calls
 * AddToListAndApplyFilters, or through Add(), AddRange, Insert and the indexer setter, which write
 * to List directly. The list converts to arrays with ToArray and FromArray, to XML with the Xml
 * property, and back with FromXml, which finishes with _DeserializeFixParents.
 */
using System;
using Altatec.MessageFramework.Xml;
using System.Collections;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	[Serializable]
	public class ElementListTypeConsultationElementCollection : EmfXmlBaseCollection, IEmfComplexList
	{
		/// <summary>
		/// The setter replaces the slot in place without going through AddToListAndApplyFilters; an
		/// index outside 0..Count-1 throws ArgumentOutOfRangeException.
		/// </summary>
		public virtual ElementListTypeConsultationElement this[int index] 
		{
			get	
			{
				return (ElementListTypeConsultationElement) List[index];
			}
			set 
			{
				List[index] = value;				
			}
		}


		public static ElementListTypeConsultationElement[] ToArray(ElementListTypeConsultationElementCollection ElementListTypeConsultationElementCollection)
		{
			if (ElementListTypeConsultationElementCollection == null)
			{
				return null;
			}

			return (ElementListTypeConsultationElement[])ElementListTypeConsultationElementCollection.InnerList.ToArray(typeof(ElementListTypeConsultationElement));
		}

		public static ElementListTypeConsultationElementCollection FromArray (ElementListTypeConsultationElement[] Array)
		{
			ElementListTypeConsultationElementCollection Collection = new ElementListTypeConsultationElementCollection();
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

		public virtual Int32 Add(ElementListTypeConsultationElement ElementListTypeConsultationElement)
		{
			return AddToListAndApplyFilters(ElementListTypeConsultationElement);
		}

		/// <summary>
		/// Parents the new element to this collection at construction, appends it, and returns it;
		/// AddToComplexList relies on this for its result.
		/// </summary>
		public virtual ElementListTypeConsultationElement Add()
		{
			ElementListTypeConsultationElement newObj = new ElementListTypeConsultationElement((IEmfXML)this);
			List.Add(newObj);
			return newObj;
		}
		
		public virtual void AddRange(ElementListTypeConsultationElementCollection ElementListTypeConsultationElementCollection)
		{
			IEnumerator here = ElementListTypeConsultationElementCollection.GetEnumerator();
			
			while (here.MoveNext())
			{
				ElementListTypeConsultationElement add = (ElementListTypeConsultationElement) here.Current;
				List.Add(add);
			}
		}
		
		public virtual Boolean Contains(ElementListTypeConsultationElement ElementListTypeConsultationElement)
		{
			return List.Contains(ElementListTypeConsultationElement);
		}

		/// <summary>
		/// Throws ArgumentException if the element is not present; otherwise removes its first
		/// occurrence as located by Equals.
		/// </summary>
		public virtual void Remove(ElementListTypeConsultationElement ElementListTypeConsultationElement)
		{
			List.Remove(ElementListTypeConsultationElement);
		}

		/// <summary>
		/// An index equal to Count appends, so on an empty list only 0 is accepted.
		/// </summary>
		public virtual void Insert(int index, ElementListTypeConsultationElement ElementListTypeConsultationElement)
		{
			List.Insert(index, ElementListTypeConsultationElement);
		}
		
		public virtual int IndexOf(ElementListTypeConsultationElement ElementListTypeConsultationElement)
		{
			return List.IndexOf(ElementListTypeConsultationElement);
		}
			
		public virtual Enumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		public ElementListTypeConsultationElementCollection (IEmfXML parentObj) : base (parentObj)
		{
		}

		/// <summary>
		/// Gives a collection with a null parent, which is what FromArray builds on.
		/// </summary>
		public ElementListTypeConsultationElementCollection () : base (null)
		{
		}
				
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override Type _GetArrayType()
		{
			return typeof(ElementListTypeConsultationElement);
		}

		public virtual String Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml((IEmfXML)this, this.GetType());
			}
		}

		public static ElementListTypeConsultationElementCollection FromXml(String Xml)
		{
			ElementListTypeConsultationElementCollection obj = (ElementListTypeConsultationElementCollection)EmfXMLSerializer.FromXml(Xml, typeof(ElementListTypeConsultationElementCollection));
			obj._DeserializeFixParents(null);
			return obj;
		}

		/// <summary>
		/// The options go onto the collection after deserialization and before
		/// _DeserializeFixParents; the overload without options leaves _AltatecOpts untouched.
		/// </summary>
		public static ElementListTypeConsultationElementCollection FromXml(String Xml, EmfXmlOptions xmlOptions)
		{
			ElementListTypeConsultationElementCollection obj = (ElementListTypeConsultationElementCollection)EmfXMLSerializer.FromXml(Xml, typeof(ElementListTypeConsultationElementCollection));

			obj._AltatecOpts = xmlOptions;
				
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static ElementListTypeConsultationElementCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		
		public static ElementListTypeConsultationElementCollection FromLegacyXml(String Xml)
		{
			return null;
		}

		public class Enumerator : IEnumerator
		{
			private IEnumerator _enumerator;
			public Enumerator(ElementListTypeConsultationElementCollection Collection)
			{
				// The cast chooses CollectionBase's untyped enumerator; this class's own
				// GetEnumerator would create a new Enumerator and loop without end.
				_enumerator = ((CollectionBase)Collection).GetEnumerator();
			}

			public virtual ElementListTypeConsultationElement Current
			{
				get	{	return (ElementListTypeConsultationElement)_enumerator.Current; }
			}

			/// <summary>
			/// Non-generic callers, such as the IEnumerator-typed loop in AddRange, read elements
			/// through this member, which forwards to the typed Current.
			/// </summary>
			object IEnumerator.Current
			{
				get { return Current; }
			}

			public virtual void Reset()		    {   _enumerator.Reset(); }                        
			public virtual Boolean MoveNext()	{	return _enumerator.MoveNext(); }
		}
	}
}
