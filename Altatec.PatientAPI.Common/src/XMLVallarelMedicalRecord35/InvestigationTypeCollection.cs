/*
 * Keeps an ordered, typed list of InvestigationType items over the framework's
 * EmfXmlBaseCollection and converts it to and from XML. Add(InvestigationType), and so FromArray,
 * go through the base AddToListAndApplyFilters, while Add(), AddRange and Insert write to List
 * directly. FromXml deserializes and then runs the parent fix-up. The nested Enumerator gives
 * foreach typed items.
 */
using System;
using System.Xml.Serialization;
using Altatec.MessageFramework;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	[Serializable()]
	public class InvestigationTypeCollection : EmfXmlBaseCollection, IEmfComplexList {

		/// <summary>
		/// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the underlying list.
		/// </summary>
		public virtual InvestigationType this[int index] {
			get {
		return ((InvestigationType)(List[index]));
	}
			set {
		List[index] = value;
	}
		}

		/// <summary>
		/// A null collection gives null, and an empty one gives a zero-length array in list order.
		/// </summary>
		public static InvestigationType[] ToArray(InvestigationTypeCollection InvestigationTypeCollection) {
		if (InvestigationTypeCollection == null)
			return null;
		else
			return (InvestigationType[])InvestigationTypeCollection.InnerList.ToArray(typeof(InvestigationType));
	}

		/// <summary>
		/// A null array gives an empty collection, not null. Because each element passes through
		/// Add(InvestigationType), the same filtering applies as for single adds.
		/// </summary>
		public static InvestigationTypeCollection FromArray(InvestigationType[] Array) {
		InvestigationTypeCollection Ret = new InvestigationTypeCollection();
			if (Array == null )
				return Ret;
		int i = 0;
		for (i = 0; i < Array.GetLength(0); i++) {
			Ret.Add(Array[i]);
		}
		return Ret;
	}

		public virtual int Add(InvestigationType InvestigationType) {
		return AddToListAndApplyFilters(InvestigationType);
		}

		/// <summary>
		/// Creates the item with this collection as its parent, appends it and returns it so the
		/// caller can fill it in place.
		/// </summary>
		public virtual InvestigationType Add() {
			InvestigationType ec = new InvestigationType(this);
			List.Add(ec);
			return ec;
		}

		/// <summary>
		/// A null argument throws. Passing this collection itself makes the underlying ArrayList
		/// enumerator throw InvalidOperationException on the step after the first append.
		/// </summary>
		public virtual void AddRange(InvestigationTypeCollection InvestigationTypeCollection) {
			System.Collections.IEnumerator enumerator = InvestigationTypeCollection.GetEnumerator();
			while (enumerator.MoveNext()) {
				InvestigationType tmp = (InvestigationType)enumerator.Current;
				List.Add(tmp);
			}
		}

		public virtual bool Contains(InvestigationType InvestigationType) {
			return List.Contains(InvestigationType);
		}
		
		/// <summary>
		/// Throws ArgumentException when the item is absent, whereas IndexOf returns -1 in that
		/// case.
		/// </summary>
		public virtual void Remove(InvestigationType InvestigationType) {
			List.Remove(InvestigationType);
		}
		
		public virtual void Insert(int index, InvestigationType InvestigationType) {
			List.Insert(index, InvestigationType);
		}
		
		public virtual int IndexOf(InvestigationType InvestigationType) {
			return List.IndexOf(InvestigationType);
		}

		public virtual InvestigationTypeCollection.Enumerator GetEnumerator() {
		return new InvestigationTypeCollection.Enumerator(this);
	}

		public InvestigationTypeCollection(IEmfXML parentObj):base(parentObj){}

		/// <summary>
		/// Chains to a one-argument base constructor with null instead of calling the parameterless
		/// base().
		/// </summary>
		public InvestigationTypeCollection():base(null) {}

		public IEmfXML AddToComplexList() {
		return Add();
	}

		public override System.Type _GetArrayType() {
		return typeof(InvestigationType);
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
		public static InvestigationTypeCollection FromXml(string Xml)
		{
			InvestigationTypeCollection ret = (InvestigationTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(InvestigationTypeCollection));
			ret._DeserializeFixParents(null);
			return ret;
		}
		
		public static InvestigationTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			InvestigationTypeCollection ret = (InvestigationTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(InvestigationTypeCollection));
			ret._AltatecOpts = xmlOptions;
			ret._DeserializeFixParents(null);
			return ret;
		}

		public static InvestigationTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		
		public static InvestigationTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}


		public class Enumerator : System.Collections.IEnumerator {
		private System.Collections.IEnumerator _enumerator;

		public Enumerator(InvestigationTypeCollection Collection) {
			// Goes through CollectionBase because the typed GetEnumerator would build another
			// Enumerator and recurse without end.
			_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
		}

		public virtual InvestigationType Current {
			get {
		return ((InvestigationType)(_enumerator.Current));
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
