/*
 * Keeps an ordered, typed list of LocationType items over the framework's EmfXmlBaseCollection and
 * converts it to and from XML. Add(LocationType), and so FromArray, go through the base
 * AddToListAndApplyFilters, while Add(), AddRange and Insert write to List directly. FromXml
 * deserializes and then runs the parent fix-up. The nested Enumerator gives foreach typed items.
 */
using System;
using System.Xml.Serialization;
using Altatec.MessageFramework;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	[Serializable()]
	public class LocationTypeCollection : EmfXmlBaseCollection, IEmfComplexList {

		/// <summary>
		/// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the underlying list.
		/// </summary>
		public virtual LocationType this[int index] {
			get {
		return ((LocationType)(List[index]));
	}
			set {
		List[index] = value;
	}
		}

		/// <summary>
		/// A null collection gives null, and an empty one gives a zero-length array in list order.
		/// </summary>
		public static LocationType[] ToArray(LocationTypeCollection LocationTypeCollection) {
		if (LocationTypeCollection == null)
			return null;
		else
			return (LocationType[])LocationTypeCollection.InnerList.ToArray(typeof(LocationType));
	}

		/// <summary>
		/// A null array gives an empty collection, not null.
		/// </summary>
		public static LocationTypeCollection FromArray(LocationType[] Array) {
		LocationTypeCollection Ret = new LocationTypeCollection();
			if (Array == null )
				return Ret;
		int i = 0;
		for (i = 0; i < Array.GetLength(0); i++) {
			Ret.Add(Array[i]);
		}
		return Ret;
	}

		public virtual int Add(LocationType LocationType) {
		return AddToListAndApplyFilters(LocationType);
		}

		/// <summary>
		/// Creates the item with this collection as its parent, appends it and returns it so the
		/// caller can fill it in place.
		/// </summary>
		public virtual LocationType Add() {
			LocationType ec = new LocationType(this);
			List.Add(ec);
			return ec;
		}

		/// <summary>
		/// A null argument throws. Passing this collection itself makes the underlying ArrayList
		/// enumerator throw InvalidOperationException on the step after the first append.
		/// </summary>
		public virtual void AddRange(LocationTypeCollection LocationTypeCollection) {
			System.Collections.IEnumerator enumerator = LocationTypeCollection.GetEnumerator();
			while (enumerator.MoveNext()) {
				LocationType tmp = (LocationType)enumerator.Current;
				List.Add(tmp);
			}
		}

		public virtual bool Contains(LocationType LocationType) {
			return List.Contains(LocationType);
		}
		
		/// <summary>
		/// Throws ArgumentException when the item is absent, whereas IndexOf returns -1 in that
		/// case.
		/// </summary>
		public virtual void Remove(LocationType LocationType) {
			List.Remove(LocationType);
		}
		
		public virtual void Insert(int index, LocationType LocationType) {
			List.Insert(index, LocationType);
		}
		
		public virtual int IndexOf(LocationType LocationType) {
			return List.IndexOf(LocationType);
		}

		public virtual LocationTypeCollection.Enumerator GetEnumerator() {
		return new LocationTypeCollection.Enumerator(this);
	}

		public LocationTypeCollection(IEmfXML parentObj):base(parentObj){}

		/// <summary>
		/// Chains to a one-argument base constructor with null instead of calling the parameterless
		/// base().
		/// </summary>
		public LocationTypeCollection():base(null) {}

		public IEmfXML AddToComplexList() {
		return Add();
	}

		public override System.Type _GetArrayType() {
		return typeof(LocationType);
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
		public static LocationTypeCollection FromXml(string Xml)
		{
			LocationTypeCollection ret = (LocationTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(LocationTypeCollection));
			ret._DeserializeFixParents(null);
			return ret;
		}
		
		/// <summary>
		/// The options are assigned before the parent fix-up, so that step already runs with them
		/// in place.
		/// </summary>
		public static LocationTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			LocationTypeCollection ret = (LocationTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(LocationTypeCollection));
			ret._AltatecOpts = xmlOptions;
			ret._DeserializeFixParents(null);
			return ret;
		}

		public static LocationTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		
		public static LocationTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}


		public class Enumerator : System.Collections.IEnumerator {
		private System.Collections.IEnumerator _enumerator;

		public Enumerator(LocationTypeCollection Collection) {
			// Goes through CollectionBase because the typed GetEnumerator would build another
			// Enumerator and recurse without end.
			_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
		}

		public virtual LocationType Current {
			get {
		return ((LocationType)(_enumerator.Current));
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
