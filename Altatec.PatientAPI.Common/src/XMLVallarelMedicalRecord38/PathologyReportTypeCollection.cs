/*
 * Provides a typed list of PathologyReportType elements over the base collection, with conversions
 * to and from arrays and XML text. Adding a finished element goes through the base class's
 * filters. Insert, AddRange, Add() and the indexer setter place items in List directly.
 * Enumeration wraps the base list enumerator, so it follows the same rules about changes during
 * iteration.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{


using System;
using System.Xml.Serialization;
using System.Collections;
using Altatec.MessageFramework.Xml;
using System.Xml;
 

[Serializable()]
public class PathologyReportTypeCollection : EmfXmlBaseCollection, IEmfComplexList
{

	/// <summary>
	/// index must be from 0 to Count - 1. Outside that range, CollectionBase's List throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public virtual PathologyReportType this[int index] 
	{
		get { return (PathologyReportType) this.List[index]; }
		set {this.List[index] = value; }
	}


	public static PathologyReportType[] ToArray(PathologyReportTypeCollection PathologyReportTypeCollection) 
	{
		if (PathologyReportTypeCollection == null)
			return null;
		return (PathologyReportType[])PathologyReportTypeCollection.InnerList.ToArray(typeof(PathologyReportType));
	}

	/// <summary>
	/// Walks the array with GetLength(0), which for this one-dimensional array equals Length. A
	/// zero-length array returns an empty collection, just as a null one does.
	/// </summary>
	public static PathologyReportTypeCollection FromArray(PathologyReportType[] Array) 
	{
		PathologyReportTypeCollection collection = new PathologyReportTypeCollection();
		if (Array == null)
			return collection;
		for (int i = 0 ; i < Array.GetLength(0) ; i++)
		{
			collection.Add(Array[i]);
		}
		return collection;
	}


	public virtual int Add(PathologyReportType PathologyReportType)
	{
		return this.AddToListAndApplyFilters(PathologyReportType);
	}


	public virtual PathologyReportType Add()
	{
		PathologyReportType a = new PathologyReportType(this);
		this.List.Add(a);
		return a;
	}


	public virtual void AddRange(PathologyReportTypeCollection PathologyReportTypeCollection)
	{
		IEnumerator it = PathologyReportTypeCollection.GetEnumerator();
		while (it.MoveNext())
		{
			PathologyReportType o = (PathologyReportType) it.Current;
			this.List.Add(o);
		}
	}

	public virtual bool Contains(PathologyReportType PathologyReportType)
	{
		return this.List.Contains(PathologyReportType);
	}

	public virtual void Remove(PathologyReportType PathologyReportType)
	{
		this.List.Remove(PathologyReportType);
	}

	/// <summary>
	/// Writes through List, so unlike Add(PathologyReportType) no filters run. An index above Count
	/// throws ArgumentOutOfRangeException.
	/// </summary>
	public virtual void Insert(int index, PathologyReportType PathologyReportType)
	{
		this.List.Insert(index, PathologyReportType);
	}

	public virtual int IndexOf(PathologyReportType PathologyReportType)
	{
		return this.List.IndexOf(PathologyReportType);
	}

	public virtual Enumerator GetEnumerator()
	{
		return new Enumerator(this);
	}


	public PathologyReportTypeCollection(IEmfXML parentObj) : base(parentObj)
	{
	}

	public PathologyReportTypeCollection() : base(null)
	{
	}

	public class Enumerator : IEnumerator
	{
		private IEnumerator _enumerator;

		public Enumerator (PathologyReportTypeCollection Collection)
		{
			// The base enumerator is taken once here. Any later add or remove on the collection
			// makes its MoveNext throw InvalidOperationException.
			_enumerator = ((CollectionBase)Collection).GetEnumerator();
		}


		public virtual PathologyReportType Current
		{
			get { return (PathologyReportType) _enumerator.Current; }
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

	/// <summary>
	/// Tells the base class which element type this list holds, the same type that ToArray asks
	/// InnerList for.
	/// </summary>
	public override System.Type _GetArrayType()
	{
		return typeof(PathologyReportType);
	}


	/// <summary>
	/// Produces new text on every read. Nothing is cached.
	/// </summary>
	public virtual String Xml
	{
		get {
			return EmfXMLSerializer.ToXml(this, this.GetType());
			}
	}

	public static PathologyReportTypeCollection FromXml(String Xml)
	{
		PathologyReportTypeCollection o = (PathologyReportTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeCollection));
		o._DeserializeFixParents(null);
		return o;
	}

	/// <summary>
	/// Works like the one-argument FromXml, except that xmlOptions is stored in _AltatecOpts before
	/// _DeserializeFixParents runs.
	/// </summary>
	public static PathologyReportTypeCollection FromXml(String Xml, EmfXmlOptions xmlOptions)
	{
		PathologyReportTypeCollection o = (PathologyReportTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeCollection));
		o._AltatecOpts = xmlOptions;
		o._DeserializeFixParents(null);
		return o;
	}

	public static PathologyReportTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
	{
		return null;
	}

	public static PathologyReportTypeCollection FromLegacyXml(String Xml)
	{
		return null;
	}
}
}
