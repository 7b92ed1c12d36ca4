/*
 * Gives strongly typed list operations over MixtureTypeConstituents elements stored in the base
 * collection's List. Only the element-taking Add applies the base class's filters. Insert, Add(),
 * AddRange and the indexer write to List directly. IEmfComplexList callers create elements through
 * AddToComplexList and learn the element type from _GetArrayType. XML text can be produced from
 * the collection and parsed back into a new one, which is passed through _DeserializeFixParents.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{


using System;
using System.Xml.Serialization;
using System.Collections;
using Altatec.MessageFramework.Xml;
using System.Xml;
 

[Serializable()]
public class MixtureTypeConstituentsCollection : EmfXmlBaseCollection, IEmfComplexList
{

	public virtual MixtureTypeConstituents this[int index] 
	{
		get { return (MixtureTypeConstituents) this.List[index]; }
		set {this.List[index] = value; }
	}


	public static MixtureTypeConstituents[] ToArray(MixtureTypeConstituentsCollection MixtureTypeConstituentsCollection) 
	{
		if (MixtureTypeConstituentsCollection == null)
			return null;
		return (MixtureTypeConstituents[])MixtureTypeConstituentsCollection.InnerList.ToArray(typeof(MixtureTypeConstituents));
	}

	public static MixtureTypeConstituentsCollection FromArray(MixtureTypeConstituents[] Array) 
	{
		MixtureTypeConstituentsCollection collection = new MixtureTypeConstituentsCollection();
		if (Array == null)
			return collection;
		for (int i = 0 ; i < Array.GetLength(0) ; i++)
		{
			collection.Add(Array[i]);
		}
		return collection;
	}


	/// <summary>
	/// This method is the one path here that calls AddToListAndApplyFilters, and FromArray reaches
	/// it as well. It returns whatever that base method reports.
	/// </summary>
	public virtual int Add(MixtureTypeConstituents MixtureTypeConstituents)
	{
		return this.AddToListAndApplyFilters(MixtureTypeConstituents);
	}


	public virtual MixtureTypeConstituents Add()
	{
		MixtureTypeConstituents a = new MixtureTypeConstituents(this);
		this.List.Add(a);
		return a;
	}


	public virtual void AddRange(MixtureTypeConstituentsCollection MixtureTypeConstituentsCollection)
	{
		IEnumerator it = MixtureTypeConstituentsCollection.GetEnumerator();
		while (it.MoveNext())
		{
			MixtureTypeConstituents o = (MixtureTypeConstituents) it.Current;
			this.List.Add(o);
		}
	}

	/// <summary>
	/// Contains and IndexOf compare stored objects with Equals, which is reference identity unless
	/// MixtureTypeConstituents overrides it. IndexOf gives -1 when the item is absent.
	/// </summary>
	public virtual bool Contains(MixtureTypeConstituents MixtureTypeConstituents)
	{
		return this.List.Contains(MixtureTypeConstituents);
	}

	public virtual void Remove(MixtureTypeConstituents MixtureTypeConstituents)
	{
		this.List.Remove(MixtureTypeConstituents);
	}

	public virtual void Insert(int index, MixtureTypeConstituents MixtureTypeConstituents)
	{
		// index may range from 0 to Count. The new item lands at that position and later items
		// move up by one. For example, inserting X at 1 into [A, B] gives [A, X, B].
		this.List.Insert(index, MixtureTypeConstituents);
	}

	public virtual int IndexOf(MixtureTypeConstituents MixtureTypeConstituents)
	{
		return this.List.IndexOf(MixtureTypeConstituents);
	}

	public virtual Enumerator GetEnumerator()
	{
		return new Enumerator(this);
	}


	public MixtureTypeConstituentsCollection(IEmfXML parentObj) : base(parentObj)
	{
	}

	public MixtureTypeConstituentsCollection() : base(null)
	{
	}

	public class Enumerator : IEnumerator
	{
		private IEnumerator _enumerator;

		public Enumerator (MixtureTypeConstituentsCollection Collection)
		{
			_enumerator = ((CollectionBase)Collection).GetEnumerator();
		}


		public virtual MixtureTypeConstituents Current
		{
			get { return (MixtureTypeConstituents) _enumerator.Current; }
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

	/// <summary>
	/// Gives IEmfComplexList callers the Add() path and returns the new element, already in the
	/// list, typed as IEmfXML.
	/// </summary>
	public IEmfXML AddToComplexList()
	{
		return this.Add();
	}

	/// <summary>
	/// Reports the same element type that ToArray and the indexer cast to.
	/// </summary>
	public override System.Type _GetArrayType()
	{
		return typeof(MixtureTypeConstituents);
	}


	public virtual String Xml
	{
		get {
			return EmfXMLSerializer.ToXml(this, this.GetType());
			}
	}

	public static MixtureTypeConstituentsCollection FromXml(String Xml)
	{
		MixtureTypeConstituentsCollection o = (MixtureTypeConstituentsCollection)EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituentsCollection));
		o._DeserializeFixParents(null);
		return o;
	}

	public static MixtureTypeConstituentsCollection FromXml(String Xml, EmfXmlOptions xmlOptions)
	{
		MixtureTypeConstituentsCollection o = (MixtureTypeConstituentsCollection)EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituentsCollection));
		o._AltatecOpts = xmlOptions;
		o._DeserializeFixParents(null);
		return o;
	}

	public static MixtureTypeConstituentsCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
	{
		return null;
	}

	public static MixtureTypeConstituentsCollection FromLegacyXml(String Xml)
	{
		return null;
	}
}
}
