/*
 * Stores PathologyInvestigationType elements in order and exposes typed indexing, searching,
 * inserting and removal over the base collection's List. A new collection takes an optional parent
 * object that is handed to the base class. Elements created with Add() receive this collection
 * itself. Arrays convert in both directions. The XML entry points serialize the collection and
 * rebuild one from text, and the rebuilt collection is passed through _DeserializeFixParents
 * before it is returned.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{


using System;
using System.Xml.Serialization;
using System.Collections;
using Altatec.MessageFramework.Xml;
using System.Xml;
 

[Serializable()]
public class PathologyInvestigationTypeCollection : EmfXmlBaseCollection, IEmfComplexList
{

	public virtual PathologyInvestigationType this[int index] 
	{
		get { return (PathologyInvestigationType) this.List[index]; }
		set {this.List[index] = value; }
	}


	/// <summary>
	/// For a collection holding two items, the result is a new two-element array in list order. The
	/// items themselves are the same objects, not copies.
	/// </summary>
	public static PathologyInvestigationType[] ToArray(PathologyInvestigationTypeCollection PathologyInvestigationTypeCollection) 
	{
		if (PathologyInvestigationTypeCollection == null)
			return null;
		return (PathologyInvestigationType[])PathologyInvestigationTypeCollection.InnerList.ToArray(typeof(PathologyInvestigationType));
	}

	public static PathologyInvestigationTypeCollection FromArray(PathologyInvestigationType[] Array) 
	{
		PathologyInvestigationTypeCollection collection = new PathologyInvestigationTypeCollection();
		if (Array == null)
			return collection;
		for (int i = 0 ; i < Array.GetLength(0) ; i++)
		{
			collection.Add(Array[i]);
		}
		return collection;
	}


	public virtual int Add(PathologyInvestigationType PathologyInvestigationType)
	{
		return this.AddToListAndApplyFilters(PathologyInvestigationType);
	}


	/// <summary>
	/// Appending the new element straight to List skips AddToListAndApplyFilters, so an element
	/// made here sits at the end of the list.
	/// </summary>
	public virtual PathologyInvestigationType Add()
	{
		PathologyInvestigationType a = new PathologyInvestigationType(this);
		this.List.Add(a);
		return a;
	}


	public virtual void AddRange(PathologyInvestigationTypeCollection PathologyInvestigationTypeCollection)
	{
		// A null argument throws NullReferenceException at GetEnumerator. Items keep their order
		// and are shared with the source, not cloned, so both collections hold the same objects.
		IEnumerator it = PathologyInvestigationTypeCollection.GetEnumerator();
		while (it.MoveNext())
		{
			PathologyInvestigationType o = (PathologyInvestigationType) it.Current;
			this.List.Add(o);
		}
	}

	public virtual bool Contains(PathologyInvestigationType PathologyInvestigationType)
	{
		return this.List.Contains(PathologyInvestigationType);
	}

	public virtual void Remove(PathologyInvestigationType PathologyInvestigationType)
	{
		this.List.Remove(PathologyInvestigationType);
	}

	public virtual void Insert(int index, PathologyInvestigationType PathologyInvestigationType)
	{
		this.List.Insert(index, PathologyInvestigationType);
	}

	public virtual int IndexOf(PathologyInvestigationType PathologyInvestigationType)
	{
		return this.List.IndexOf(PathologyInvestigationType);
	}

	public virtual Enumerator GetEnumerator()
	{
		return new Enumerator(this);
	}


	/// <summary>
	/// parentObj is handed to EmfXmlBaseCollection unchanged. Add() passes this collection, not
	/// parentObj, to each new element.
	/// </summary>
	public PathologyInvestigationTypeCollection(IEmfXML parentObj) : base(parentObj)
	{
	}

	public PathologyInvestigationTypeCollection() : base(null)
	{
	}

	/// <summary>
	/// Reset and MoveNext pass straight to the wrapped enumerator. Current is valid only after
	/// MoveNext returns true.
	/// </summary>
	public class Enumerator : IEnumerator
	{
		private IEnumerator _enumerator;

		public Enumerator (PathologyInvestigationTypeCollection Collection)
		{
			_enumerator = ((CollectionBase)Collection).GetEnumerator();
		}


		public virtual PathologyInvestigationType Current
		{
			get { return (PathologyInvestigationType) _enumerator.Current; }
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
		return typeof(PathologyInvestigationType);
	}


	public virtual String Xml
	{
		get {
			return EmfXMLSerializer.ToXml(this, this.GetType());
			}
	}

	/// <summary>
	/// The cast assumes the serializer returns a PathologyInvestigationTypeCollection. The result
	/// then goes through _DeserializeFixParents with null before it is returned.
	/// </summary>
	public static PathologyInvestigationTypeCollection FromXml(String Xml)
	{
		PathologyInvestigationTypeCollection o = (PathologyInvestigationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationTypeCollection));
		o._DeserializeFixParents(null);
		return o;
	}

	public static PathologyInvestigationTypeCollection FromXml(String Xml, EmfXmlOptions xmlOptions)
	{
		PathologyInvestigationTypeCollection o = (PathologyInvestigationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationTypeCollection));
		o._AltatecOpts = xmlOptions;
		o._DeserializeFixParents(null);
		return o;
	}

	public static PathologyInvestigationTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
	{
		return null;
	}

	public static PathologyInvestigationTypeCollection FromLegacyXml(String Xml)
	{
		return null;
	}
}
}
