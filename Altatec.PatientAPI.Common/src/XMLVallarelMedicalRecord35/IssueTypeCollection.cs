/*
 * Keeps an ordered, typed list of IssueType items over the framework's EmfXmlBaseCollection and
 * converts it to and from XML. Add(IssueType), and so FromArray, go through the base
 * AddToListAndApplyFilters, while Add(), AddRange and Insert write to List directly. FromXml
 * deserializes and then runs the parent fix-up. The nested Enumerator gives foreach typed items.
 */
using System;
using System.Xml.Serialization;
using Altatec.MessageFramework;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	[Serializable()]
	public class IssueTypeCollection : EmfXmlBaseCollection, IEmfComplexList {

		/// <summary>
		/// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the underlying list.
		/// </summary>
		public virtual IssueType this[int index] {
			get {
		return ((IssueType)(List[index]));
	}
			set {
		List[index] = value;
	}
		}

		/// <summary>
		/// A null collection gives null, and an empty one gives a zero-length array in list order.
		/// </summary>
		public static IssueType[] ToArray(IssueTypeCollection IssueTypeCollection) {
		if (IssueTypeCollection == null)
			return null;
		else
			return (IssueType[])IssueTypeCollection.InnerList.ToArray(typeof(IssueType));
	}

		/// <summary>
		/// A null array gives an empty collection, not null.
		/// </summary>
		public static IssueTypeCollection FromArray(IssueType[] Array) {
		IssueTypeCollection Ret = new IssueTypeCollection();
			if (Array == null )
				return Ret;
		int i = 0;
		for (i = 0; i < Array.GetLength(0); i++) {
			Ret.Add(Array[i]);
		}
		return Ret;
	}

		public virtual int Add(IssueType IssueType) {
		return AddToListAndApplyFilters(IssueType);
		}

		/// <summary>
		/// Creates the item with this collection as its parent, appends it and returns it so the
		/// caller can fill it in place.
		/// </summary>
		public virtual IssueType Add() {
			IssueType ec = new IssueType(this);
			List.Add(ec);
			return ec;
		}

		/// <summary>
		/// A null argument throws. Passing this collection itself makes the underlying ArrayList
		/// enumerator throw InvalidOperationException on the step after the first append.
		/// </summary>
		public virtual void AddRange(IssueTypeCollection IssueTypeCollection) {
			System.Collections.IEnumerator enumerator = IssueTypeCollection.GetEnumerator();
			while (enumerator.MoveNext()) {
				IssueType tmp = (IssueType)enumerator.Current;
				List.Add(tmp);
			}
		}

		public virtual bool Contains(IssueType IssueType) {
			return List.Contains(IssueType);
		}
		
		/// <summary>
		/// Throws ArgumentException when the item is absent, whereas IndexOf returns -1 in that
		/// case.
		/// </summary>
		public virtual void Remove(IssueType IssueType) {
			List.Remove(IssueType);
		}
		
		public virtual void Insert(int index, IssueType IssueType) {
			List.Insert(index, IssueType);
		}
		
		public virtual int IndexOf(IssueType IssueType) {
			return List.IndexOf(IssueType);
		}

		public virtual IssueTypeCollection.Enumerator GetEnumerator() {
		return new IssueTypeCollection.Enumerator(this);
	}

		public IssueTypeCollection(IEmfXML parentObj):base(parentObj){}

		public IssueTypeCollection():base(null) {}

		public IEmfXML AddToComplexList() {
		return Add();
	}

		public override System.Type _GetArrayType() {
		return typeof(IssueType);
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
		public static IssueTypeCollection FromXml(string Xml)
		{
			IssueTypeCollection ret = (IssueTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(IssueTypeCollection));
			ret._DeserializeFixParents(null);
			return ret;
		}
		
		public static IssueTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			IssueTypeCollection ret = (IssueTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(IssueTypeCollection));
			ret._AltatecOpts = xmlOptions;
			ret._DeserializeFixParents(null);
			return ret;
		}

		public static IssueTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		
		public static IssueTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}


		public class Enumerator : System.Collections.IEnumerator {
		private System.Collections.IEnumerator _enumerator;

		public Enumerator(IssueTypeCollection Collection) {
			// Goes through CollectionBase because the typed GetEnumerator would build another
			// Enumerator and recurse without end.
			_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
		}

		public virtual IssueType Current {
			get {
		return ((IssueType)(_enumerator.Current));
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
