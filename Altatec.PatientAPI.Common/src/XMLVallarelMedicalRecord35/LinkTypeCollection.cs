/*
 * Keeps an ordered, typed list of LinkType items over the framework's EmfXmlBaseCollection and
 * converts it to and from XML. Add(LinkType), and so FromArray, go through the base
 * AddToListAndApplyFilters, while Add(), AddRange and Insert write to List directly. FromXml
 * deserializes and then runs the parent fix-up. The nested Enumerator gives foreach typed items.
 */
using System;
using System.Xml.Serialization;
using Altatec.MessageFramework;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	[Serializable()]
	public class LinkTypeCollection : EmfXmlBaseCollection, IEmfComplexList {

		/// <summary>
		/// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the underlying list.
		/// </summary>
		public virtual LinkType this[int index] {
			get {
		return ((LinkType)(List[index]));
	}
			set {
		List[index] = value;
	}
		}

		/// <summary>
		/// A null collection gives null, and an empty one gives a zero-length array.
		/// </summary>
		public static LinkType[] ToArray(LinkTypeCollection LinkTypeCollection) {
		if (LinkTypeCollection == null)
			return null;
		else
			return (LinkType[])LinkTypeCollection.InnerList.ToArray(typeof(LinkType));
	}

		/// <summary>
		/// A null array gives an empty collection, not null.
		/// </summary>
		public static LinkTypeCollection FromArray(LinkType[] Array) {
		LinkTypeCollection Ret = new LinkTypeCollection();
			if (Array == null )
				return Ret;
		int i = 0;
		for (i = 0; i < Array.GetLength(0); i++) {
			Ret.Add(Array[i]);
		}
		return Ret;
	}

		public virtual int Add(LinkType LinkType) {
		return AddToListAndApplyFilters(LinkType);
		}

		/// <summary>
		/// Creates the item with this collection as its parent, appends it and returns it so the
		/// caller can fill it in place.
		/// </summary>
		public virtual LinkType Add() {
			LinkType ec = new LinkType(this);
			List.Add(ec);
			return ec;
		}

		/// <summary>
		/// A null argument throws. Passing this collection itself makes the underlying ArrayList
		/// enumerator throw InvalidOperationException on the step after the first append.
		/// </summary>
		public virtual void AddRange(LinkTypeCollection LinkTypeCollection) {
			System.Collections.IEnumerator enumerator = LinkTypeCollection.GetEnumerator();
			while (enumerator.MoveNext()) {
				LinkType tmp = (LinkType)enumerator.Current;
				List.Add(tmp);
			}
		}

		public virtual bool Contains(LinkType LinkType) {
			return List.Contains(LinkType);
		}
		
		/// <summary>
		/// Throws ArgumentException when the item is absent, whereas IndexOf returns -1 in that
		/// case.
		/// </summary>
		public virtual void Remove(LinkType LinkType) {
			List.Remove(LinkType);
		}
		
		public virtual void Insert(int index, LinkType LinkType) {
			List.Insert(index, LinkType);
		}
		
		public virtual int IndexOf(LinkType LinkType) {
			return List.IndexOf(LinkType);
		}

		public virtual LinkTypeCollection.Enumerator GetEnumerator() {
		return new LinkTypeCollection.Enumerator(this);
	}

		public LinkTypeCollection(IEmfXML parentObj):base(parentObj){}

		public LinkTypeCollection():base(null) {}

		public IEmfXML AddToComplexList() {
		return Add();
	}

		public override System.Type _GetArrayType() {
		return typeof(LinkType);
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
		public static LinkTypeCollection FromXml(string Xml)
		{
			LinkTypeCollection ret = (LinkTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(LinkTypeCollection));
			ret._DeserializeFixParents(null);
			return ret;
		}
		
		public static LinkTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			LinkTypeCollection ret = (LinkTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(LinkTypeCollection));
			ret._AltatecOpts = xmlOptions;
			ret._DeserializeFixParents(null);
			return ret;
		}

		public static LinkTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		
		public static LinkTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}


		public class Enumerator : System.Collections.IEnumerator {
		private System.Collections.IEnumerator _enumerator;

		public Enumerator(LinkTypeCollection Collection) {
			// Goes through CollectionBase because the typed GetEnumerator would build another
			// Enumerator and recurse without end.
			_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
		}

		public virtual LinkType Current {
			get {
		return ((LinkType)(_enumerator.Current));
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
