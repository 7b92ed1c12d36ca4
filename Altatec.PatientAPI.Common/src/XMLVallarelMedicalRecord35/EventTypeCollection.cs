/*
 * Keeps an ordered, typed list of EventType items over the framework's EmfXmlBaseCollection and
 * converts it to and from XML. Add(EventType), and so FromArray, go through the base
 * AddToListAndApplyFilters, while Add(), AddRange and Insert write to List directly. FromXml
 * deserializes and then runs the parent fix-up. The nested Enumerator gives foreach typed items.
 */
using System;
using System.Xml.Serialization;
using Altatec.MessageFramework;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	[Serializable()]
	public class EventTypeCollection : EmfXmlBaseCollection, IEmfComplexList {

		/// <summary>
		/// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the underlying list.
		/// </summary>
		public virtual EventType this[int index] {
			get {
		return ((EventType)(List[index]));
	}
			set {
		List[index] = value;
	}
		}

		/// <summary>
		/// A null collection gives null, and an empty one gives a zero-length array in list order.
		/// </summary>
		public static EventType[] ToArray(EventTypeCollection EventTypeCollection) {
		if (EventTypeCollection == null)
			return null;
		else
			return (EventType[])EventTypeCollection.InnerList.ToArray(typeof(EventType));
	}

		/// <summary>
		/// A null array gives an empty collection, not null.
		/// </summary>
		public static EventTypeCollection FromArray(EventType[] Array) {
		EventTypeCollection Ret = new EventTypeCollection();
			if (Array == null )
				return Ret;
		int i = 0;
		for (i = 0; i < Array.GetLength(0); i++) {
			Ret.Add(Array[i]);
		}
		return Ret;
	}

		public virtual int Add(EventType EventType) {
		return AddToListAndApplyFilters(EventType);
		}

		/// <summary>
		/// Creates the item with this collection as its parent, appends it and returns it so the
		/// caller can fill it in place.
		/// </summary>
		public virtual EventType Add() {
			EventType ec = new EventType(this);
			List.Add(ec);
			return ec;
		}

		/// <summary>
		/// A null argument throws. Passing this collection itself makes the underlying ArrayList
		/// enumerator throw InvalidOperationException on the step after the first append.
		/// </summary>
		public virtual void AddRange(EventTypeCollection EventTypeCollection) {
			System.Collections.IEnumerator enumerator = EventTypeCollection.GetEnumerator();
			while (enumerator.MoveNext()) {
				EventType tmp = (EventType)enumerator.Current;
				List.Add(tmp);
			}
		}

		public virtual bool Contains(EventType EventType) {
			return List.Contains(EventType);
		}
		
		/// <summary>
		/// Throws ArgumentException when the item is absent, whereas IndexOf returns -1 in that
		/// case.
		/// </summary>
		public virtual void Remove(EventType EventType) {
			List.Remove(EventType);
		}
		
		public virtual void Insert(int index, EventType EventType) {
			List.Insert(index, EventType);
		}
		
		public virtual int IndexOf(EventType EventType) {
			return List.IndexOf(EventType);
		}

		public virtual EventTypeCollection.Enumerator GetEnumerator() {
		return new EventTypeCollection.Enumerator(this);
	}

		public EventTypeCollection(IEmfXML parentObj):base(parentObj){}

		public EventTypeCollection():base() {}

		public IEmfXML AddToComplexList() {
		return Add();
	}

		public override System.Type _GetArrayType() {
		return typeof(EventType);
	}
		public virtual string Xml{
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		/// <summary>
		/// The parent fix-up must follow deserialization, and the collection itself is given a null
		/// parent.
		/// </summary>
		public static EventTypeCollection FromXml(string Xml)
		{
			EventTypeCollection ret = (EventTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(EventTypeCollection));
			ret._DeserializeFixParents(null);
			return ret;
		}
		
		public static EventTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			EventTypeCollection ret = (EventTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(EventTypeCollection));
			ret._AltatecOpts = xmlOptions;
			ret._DeserializeFixParents(null);
			return ret;
		}

		public static EventTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		
		public static EventTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}


		public class Enumerator : System.Collections.IEnumerator {
		private System.Collections.IEnumerator _enumerator;

		public Enumerator(EventTypeCollection Collection) {
			// Goes through CollectionBase because the typed GetEnumerator would build another
			// Enumerator and recurse without end.
			_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
		}

		public virtual EventType Current {
			get {
		return ((EventType)(_enumerator.Current));
	}
		}

		object System.Collections.IEnumerator.Current {
			get {
		return Current;
	}
		}

		public virtual void Reset() {
		_enumerator.Reset();
	}

		public virtual bool MoveNext() {
		return _enumerator.MoveNext();
	}
		}
	}
}
