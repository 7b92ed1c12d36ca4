/*
 * Keeps an ordered, typed list of IdentType items over the framework's EmfXmlBaseCollection and
 * converts it to and from XML. Add(IdentType), and so FromArray, go through the base
 * AddToListAndApplyFilters, while Add(), AddRange and Insert write to List directly. FromXml
 * deserializes and then runs the parent fix-up. The nested Enumerator gives foreach typed items.
 */
using System;
using System.Xml.Serialization;
using Altatec.MessageFramework;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	[Serializable()]
	public class IdentTypeCollection : EmfXmlBaseCollection, IEmfComplexList {

		/// <summary>
		/// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the underlying list.
		/// </summary>
		public virtual IdentType this[int index] {
			get {
		return ((IdentType)(List[index]));
	}
			set {
		List[index] = value;
	}
		}

		/// <summary>
		/// A null collection gives null, and an empty one gives a zero-length array in list order.
		/// </summary>
		public static IdentType[] ToArray(IdentTypeCollection IdentTypeCollection) {
		if (IdentTypeCollection == null)
			return null;
		else
			return (IdentType[])IdentTypeCollection.InnerList.ToArray(typeof(IdentType));
	}

		/// <summary>
		/// A null array gives an empty collection, not null.
		/// </summary>
		public static IdentTypeCollection FromArray(IdentType[] Array) {
		IdentTypeCollection Ret = new IdentTypeCollection();
			if (Array == null )
				return Ret;
		int i = 0;
		for (i = 0; i < Array.GetLength(0); i++) {
			Ret.Add(Array[i]);
		}
		return Ret;
	}

		public virtual int Add(IdentType IdentType) {
		return AddToListAndApplyFilters(IdentType);
		}

		/// <summary>
		/// Creates the item with this collection as its parent, appends it and returns it so the
		/// caller can fill it in place.
		/// </summary>
		public virtual IdentType Add() {
			IdentType ec = new IdentType(this);
			List.Add(ec);
			return ec;
		}

		/// <summary>
		/// A null argument throws. Passing this collection itself makes the underlying ArrayList
		/// enumerator throw InvalidOperationException on the step after the first append.
		/// </summary>
		public virtual void AddRange(IdentTypeCollection IdentTypeCollection) {
			System.Collections.IEnumerator enumerator = IdentTypeCollection.GetEnumerator();
			while (enumerator.MoveNext()) {
				IdentType tmp = (IdentType)enumerator.Current;
				List.Add(tmp);
			}
		}

		public virtual bool Contains(IdentType IdentType) {
			return List.Contains(IdentType);
		}
		
		/// <summary>
		/// Throws ArgumentException when the item is absent, whereas IndexOf returns -1 in that
		/// case.
		/// </summary>
		public virtual void Remove(IdentType IdentType) {
			List.Remove(IdentType);
		}
		
		public virtual void Insert(int index, IdentType IdentType) {
			List.Insert(index, IdentType);
		}
		
		public virtual int IndexOf(IdentType IdentType) {
			return List.IndexOf(IdentType);
		}

		public virtual IdentTypeCollection.Enumerator GetEnumerator() {
		return new IdentTypeCollection.Enumerator(this);
	}

		public IdentTypeCollection(IEmfXML parentObj):base(parentObj){}

		public IdentTypeCollection():base() {}

		public IEmfXML AddToComplexList() {
		return Add();
	}

		public override System.Type _GetArrayType() {
		return typeof(IdentType);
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
		public static IdentTypeCollection FromXml(string Xml)
		{
			IdentTypeCollection ret = (IdentTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(IdentTypeCollection));
			ret._DeserializeFixParents(null);
			return ret;
		}
		
		public static IdentTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			IdentTypeCollection ret = (IdentTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(IdentTypeCollection));
			ret._AltatecOpts = xmlOptions;
			ret._DeserializeFixParents(null);
			return ret;
		}

		public static IdentTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		
		public static IdentTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}


		public class Enumerator : System.Collections.IEnumerator {
		private System.Collections.IEnumerator _enumerator;

		public Enumerator(IdentTypeCollection Collection) {
			// Goes through CollectionBase because the typed GetEnumerator would build another
			// Enumerator and recurse without end.
			_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
		}

		public virtual IdentType Current {
			get {
		return ((IdentType)(_enumerator.Current));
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
