/*
 * Holds MixtureItemType elements in insertion order and gives typed access to the untyped List of
 * the base collection. New elements are either supplied by the caller and added with filters
 * applied, or created by Add() with this collection passed to their constructor. The nested
 * Enumerator and the indexer cast stored objects back to MixtureItemType. Xml and FromXml move the
 * collection to and from XML text through EmfXMLSerializer.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{


using System;
using System.Xml.Serialization;
using System.Collections;
using Altatec.MessageFramework.Xml;
using System.Xml;
 

[Serializable()]
public class MixtureItemTypeCollection : EmfXmlBaseCollection, IEmfComplexList
{

	/// <summary>
	/// Get casts the stored object, so an item of another type placed through the untyped list
	/// makes it throw InvalidCastException. Set goes through List, so CollectionBase's validation
	/// and set hooks run.
	/// </summary>
	public virtual MixtureItemType this[int index] 
	{
		get { return (MixtureItemType) this.List[index]; }
		set {this.List[index] = value; }
	}


	public static MixtureItemType[] ToArray(MixtureItemTypeCollection MixtureItemTypeCollection) 
	{
		if (MixtureItemTypeCollection == null)
			return null;
		return (MixtureItemType[])MixtureItemTypeCollection.InnerList.ToArray(typeof(MixtureItemType));
	}

	public static MixtureItemTypeCollection FromArray(MixtureItemType[] Array) 
	{
		MixtureItemTypeCollection collection = new MixtureItemTypeCollection();
		if (Array == null)
			return collection;
		for (int i = 0 ; i < Array.GetLength(0) ; i++)
		{
			collection.Add(Array[i]);
		}
		return collection;
	}


	public virtual int Add(MixtureItemType MixtureItemType)
	{
		return this.AddToListAndApplyFilters(MixtureItemType);
	}


	/// <summary>
	/// Builds the element with this collection as its constructor argument and appends it through
	/// List without the filters. The caller then fills in the returned object, which is already in
	/// the list.
	/// </summary>
	public virtual MixtureItemType Add()
	{
		MixtureItemType a = new MixtureItemType(this);
		this.List.Add(a);
		return a;
	}


	public virtual void AddRange(MixtureItemTypeCollection MixtureItemTypeCollection)
	{
		IEnumerator it = MixtureItemTypeCollection.GetEnumerator();
		while (it.MoveNext())
		{
			MixtureItemType o = (MixtureItemType) it.Current;
			this.List.Add(o);
		}
	}

	public virtual bool Contains(MixtureItemType MixtureItemType)
	{
		return this.List.Contains(MixtureItemType);
	}

	public virtual void Remove(MixtureItemType MixtureItemType)
	{
		this.List.Remove(MixtureItemType);
	}

	public virtual void Insert(int index, MixtureItemType MixtureItemType)
	{
		this.List.Insert(index, MixtureItemType);
	}

	public virtual int IndexOf(MixtureItemType MixtureItemType)
	{
		return this.List.IndexOf(MixtureItemType);
	}

	public virtual Enumerator GetEnumerator()
	{
		return new Enumerator(this);
	}


	/// <summary>
	/// The parent is forwarded to EmfXmlBaseCollection. The parameterless form passes null, and
	/// FromArray uses that form.
	/// </summary>
	public MixtureItemTypeCollection(IEmfXML parentObj) : base(parentObj)
	{
	}

	public MixtureItemTypeCollection() : base(null)
	{
	}

	public class Enumerator : IEnumerator
	{
		private IEnumerator _enumerator;

		/// <summary>
		/// The cast to CollectionBase calls the base GetEnumerator. Calling GetEnumerator on the
		/// collection directly would reach the typed method above, which builds another Enumerator
		/// and would recurse without end.
		/// </summary>
		public Enumerator (MixtureItemTypeCollection Collection)
		{
			_enumerator = ((CollectionBase)Collection).GetEnumerator();
		}


		public virtual MixtureItemType Current
		{
			get { return (MixtureItemType) _enumerator.Current; }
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
		return typeof(MixtureItemType);
	}


	public virtual String Xml
	{
		get {
			return EmfXMLSerializer.ToXml(this, this.GetType());
			}
	}

	public static MixtureItemTypeCollection FromXml(String Xml)
	{
		MixtureItemTypeCollection o = (MixtureItemTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemTypeCollection));
		o._DeserializeFixParents(null);
		return o;
	}

	public static MixtureItemTypeCollection FromXml(String Xml, EmfXmlOptions xmlOptions)
	{
		MixtureItemTypeCollection o = (MixtureItemTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemTypeCollection));
		o._AltatecOpts = xmlOptions;
		o._DeserializeFixParents(null);
		return o;
	}

	public static MixtureItemTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
	{
		return null;
	}

	public static MixtureItemTypeCollection FromLegacyXml(String Xml)
	{
		return null;
	}
}
}
