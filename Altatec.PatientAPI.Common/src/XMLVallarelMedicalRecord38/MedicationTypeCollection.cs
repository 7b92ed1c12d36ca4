/*
 * Keeps an ordered list of MedicationType elements on top of the framework's EmfXmlBaseCollection,
 * which provides the CollectionBase-style List and InnerList storage. Elements arrive in one of
 * two ways: a caller passes in a finished element, which goes through AddToListAndApplyFilters, or
 * Add() builds an empty element that is given this collection at construction. Array conversion
 * and XML text conversion both go in and out of the collection. Xml writes the whole collection
 * out, and FromXml reads one back and runs _DeserializeFixParents on it before returning it.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{


using System;
using System.Xml.Serialization;
using System.Collections;
using Altatec.MessageFramework.Xml;
using System.Xml;
 

[Serializable()]
public class MedicationTypeCollection : EmfXmlBaseCollection, IEmfComplexList
{

	public virtual MedicationType this[int index] 
	{
		get { return (MedicationType) this.List[index]; }
		set {this.List[index] = value; }
	}


	/// <summary>
	/// Copies through InnerList, so a null collection gives null rather than an empty array.
	/// ArrayList.ToArray(Type) throws InvalidCastException if any stored item is not a
	/// MedicationType.
	/// </summary>
	public static MedicationType[] ToArray(MedicationTypeCollection MedicationTypeCollection) 
	{
		if (MedicationTypeCollection == null)
			return null;
		return (MedicationType[])MedicationTypeCollection.InnerList.ToArray(typeof(MedicationType));
	}

	/// <summary>
	/// Unlike ToArray, a null array yields an empty collection with no parent. Each element goes
	/// through Add(MedicationType), so a three-element array makes three filtered adds in array
	/// order.
	/// </summary>
	public static MedicationTypeCollection FromArray(MedicationType[] Array) 
	{
		MedicationTypeCollection collection = new MedicationTypeCollection();
		if (Array == null)
			return collection;
		for (int i = 0 ; i < Array.GetLength(0) ; i++)
		{
			collection.Add(Array[i]);
		}
		return collection;
	}


	public virtual int Add(MedicationType MedicationType)
	{
		return this.AddToListAndApplyFilters(MedicationType);
	}


	public virtual MedicationType Add()
	{
		MedicationType a = new MedicationType(this);
		this.List.Add(a);
		return a;
	}


	public virtual void AddRange(MedicationTypeCollection MedicationTypeCollection)
	{
		// Copies the argument's items by reference through List, not through the filtering Add.
		// Passing this same collection fails: the first List.Add changes the list under the live
		// enumerator, and the next MoveNext throws InvalidOperationException.
		IEnumerator it = MedicationTypeCollection.GetEnumerator();
		while (it.MoveNext())
		{
			MedicationType o = (MedicationType) it.Current;
			this.List.Add(o);
		}
	}

	public virtual bool Contains(MedicationType MedicationType)
	{
		return this.List.Contains(MedicationType);
	}

	public virtual void Remove(MedicationType MedicationType)
	{
		this.List.Remove(MedicationType);
	}

	public virtual void Insert(int index, MedicationType MedicationType)
	{
		this.List.Insert(index, MedicationType);
	}

	public virtual int IndexOf(MedicationType MedicationType)
	{
		return this.List.IndexOf(MedicationType);
	}

	public virtual Enumerator GetEnumerator()
	{
		return new Enumerator(this);
	}


	public MedicationTypeCollection(IEmfXML parentObj) : base(parentObj)
	{
	}

	public MedicationTypeCollection() : base(null)
	{
	}

	public class Enumerator : IEnumerator
	{
		private IEnumerator _enumerator;

		public Enumerator (MedicationTypeCollection Collection)
		{
			_enumerator = ((CollectionBase)Collection).GetEnumerator();
		}


		public virtual MedicationType Current
		{
			get { return (MedicationType) _enumerator.Current; }
		}


		object IEnumerator.Current
		{
			get { return Current;}
		}

		public virtual void Reset()
		{
			_enumerator.Reset();
		}


		public virtual bool MoveNext()
		{
			return _enumerator.MoveNext();
		}

	}

	public IEmfXML AddToComplexList()
	{
		return this.Add();
	}

	public override System.Type _GetArrayType()
	{
		return typeof(MedicationType);
	}


	public virtual String Xml
	{
		get {
			return EmfXMLSerializer.ToXml(this, this.GetType());
			}
	}

	/// <summary>
	/// The newly read object goes to _DeserializeFixParents with a null parent argument before any
	/// caller sees it.
	/// </summary>
	public static MedicationTypeCollection FromXml(String Xml)
	{
		MedicationTypeCollection o = (MedicationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeCollection));
		o._DeserializeFixParents(null);
		return o;
	}

	public static MedicationTypeCollection FromXml(String Xml, EmfXmlOptions xmlOptions)
	{
		MedicationTypeCollection o = (MedicationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeCollection));
		o._AltatecOpts = xmlOptions;
		o._DeserializeFixParents(null);
		return o;
	}

	public static MedicationTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
	{
		return null;
	}

	public static MedicationTypeCollection FromLegacyXml(String Xml)
	{
		return null;
	}
}
}
