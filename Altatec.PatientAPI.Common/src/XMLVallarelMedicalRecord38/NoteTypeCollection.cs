/*
 * Wraps the base collection's list as a typed list of NoteType elements, with element-taking adds
 * routed through the base filtering method. Elements can be copied in from arrays or other
 * NoteType collections, and the list can be copied out to arrays. Iteration goes through a nested
 * typed enumerator. XML serialization runs through EmfXMLSerializer in both directions.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{


using System;
using System.Xml.Serialization;
using System.Collections;
using Altatec.MessageFramework.Xml;
using System.Xml;
 

[Serializable()]
public class NoteTypeCollection : EmfXmlBaseCollection, IEmfComplexList
{

	public virtual NoteType this[int index] 
	{
		get { return (NoteType) this.List[index]; }
		set {this.List[index] = value; }
	}


	public static NoteType[] ToArray(NoteTypeCollection NoteTypeCollection) 
	{
		if (NoteTypeCollection == null)
			return null;
		return (NoteType[])NoteTypeCollection.InnerList.ToArray(typeof(NoteType));
	}

	public static NoteTypeCollection FromArray(NoteType[] Array) 
	{
		NoteTypeCollection collection = new NoteTypeCollection();
		if (Array == null)
			return collection;
		for (int i = 0 ; i < Array.GetLength(0) ; i++)
		{
			collection.Add(Array[i]);
		}
		return collection;
	}


	public virtual int Add(NoteType NoteType)
	{
		return this.AddToListAndApplyFilters(NoteType);
	}


	public virtual NoteType Add()
	{
		NoteType a = new NoteType(this);
		this.List.Add(a);
		return a;
	}


	public virtual void AddRange(NoteTypeCollection NoteTypeCollection)
	{
		IEnumerator it = NoteTypeCollection.GetEnumerator();
		while (it.MoveNext())
		{
			NoteType o = (NoteType) it.Current;
			this.List.Add(o);
		}
	}

	public virtual bool Contains(NoteType NoteType)
	{
		return this.List.Contains(NoteType);
	}

	/// <summary>
	/// Goes through List, so CollectionBase's remove hooks run. Only the first item equal to the
	/// argument is removed.
	/// </summary>
	public virtual void Remove(NoteType NoteType)
	{
		this.List.Remove(NoteType);
	}

	public virtual void Insert(int index, NoteType NoteType)
	{
		this.List.Insert(index, NoteType);
	}

	public virtual int IndexOf(NoteType NoteType)
	{
		return this.List.IndexOf(NoteType);
	}

	public virtual Enumerator GetEnumerator()
	{
		return new Enumerator(this);
	}


	public NoteTypeCollection(IEmfXML parentObj) : base(parentObj)
	{
	}

	public NoteTypeCollection() : base(null)
	{
	}

	/// <summary>
	/// Typed wrapper over the list's own enumerator, so foreach over the collection yields NoteType
	/// without casts. Changing the collection during iteration makes the next MoveNext throw, as
	/// with any ArrayList enumerator.
	/// </summary>
	public class Enumerator : IEnumerator
	{
		private IEnumerator _enumerator;

		public Enumerator (NoteTypeCollection Collection)
		{
			_enumerator = ((CollectionBase)Collection).GetEnumerator();
		}


		public virtual NoteType Current
		{
			get { return (NoteType) _enumerator.Current; }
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
		return typeof(NoteType);
	}


	/// <summary>
	/// Serializes with this.GetType() rather than typeof(NoteTypeCollection), so a derived
	/// collection is written as its own runtime type.
	/// </summary>
	public virtual String Xml
	{
		get {
			return EmfXMLSerializer.ToXml(this, this.GetType());
			}
	}

	public static NoteTypeCollection FromXml(String Xml)
	{
		NoteTypeCollection o = (NoteTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(NoteTypeCollection));
		o._DeserializeFixParents(null);
		return o;
	}

	/// <summary>
	/// _AltatecOpts is set before _DeserializeFixParents runs, so that step already has the
	/// options. The one-argument overload leaves the field untouched.
	/// </summary>
	public static NoteTypeCollection FromXml(String Xml, EmfXmlOptions xmlOptions)
	{
		NoteTypeCollection o = (NoteTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(NoteTypeCollection));
		o._AltatecOpts = xmlOptions;
		o._DeserializeFixParents(null);
		return o;
	}

	public static NoteTypeCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
	{
		return null;
	}

	public static NoteTypeCollection FromLegacyXml(String Xml)
	{
		return null;
	}
}
}
