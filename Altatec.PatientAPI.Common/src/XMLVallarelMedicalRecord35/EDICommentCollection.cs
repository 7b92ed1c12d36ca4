/*
 * Gives typed access to a list of EDIComment elements held in the untyped storage of
 * EmfXmlBaseCollection, which this class reaches as CollectionBase. Elements enter through
 * Add(item), Add(), AddRange, Insert or the indexer. They leave as an array through ToArray or as
 * XML through the Xml property. FromXml reverses Xml and calls _DeserializeFixParents on the
 * result, passing null.
 */
using System;
using Altatec.MessageFramework.Xml;
using System.Collections;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	[Serializable]
	public class EDICommentCollection : EmfXmlBaseCollection, IEmfComplexList
	{
		public virtual EDIComment this[int index] 
		{
			get	
			{
				return (EDIComment) List[index];
			}
			set 
			{
				List[index] = value;				
			}
		}


		/// <summary>
		/// InnerList.ToArray throws InvalidCastException if any stored object is not an EDIComment.
		/// </summary>
		public static EDIComment[] ToArray(EDICommentCollection EDICommentCollection)
		{
			if (EDICommentCollection == null)
			{
				return null;
			}

			return (EDIComment[])EDICommentCollection.InnerList.ToArray(typeof(EDIComment));
		}

		public static EDICommentCollection FromArray (EDIComment[] Array)
		{
			EDICommentCollection Collection = new EDICommentCollection();
			if (Array == null)
			{
				return Collection;
			}
			
			for (int i = 0; i < Array.GetLength(0); i++)
			{
				Collection.Add(Array[i]);
			}

			return Collection;
		}

		public virtual Int32 Add(EDIComment EDIComment)
		{
			return AddToListAndApplyFilters(EDIComment);
		}

		public virtual EDIComment Add()
		{
			EDIComment newObj = new EDIComment((IEmfXML)this);
			List.Add(newObj);
			return newObj;
		}
		
		public virtual void AddRange(EDICommentCollection EDICommentCollection)
		{
			IEnumerator here = EDICommentCollection.GetEnumerator();
			
			while (here.MoveNext())
			{
				EDIComment add = (EDIComment) here.Current;
				List.Add(add);
			}
		}
		
		public virtual Boolean Contains(EDIComment EDIComment)
		{
			return List.Contains(EDIComment);
		}

		public virtual void Remove(EDIComment EDIComment)
		{
			List.Remove(EDIComment);
		}

		public virtual void Insert(int index, EDIComment EDIComment)
		{
			List.Insert(index, EDIComment);
		}
		
		public virtual int IndexOf(EDIComment EDIComment)
		{
			return List.IndexOf(EDIComment);
		}
			
		/// <summary>
		/// Returns the typed Enumerator, so foreach over an EDICommentCollection variable yields
		/// EDIComment without casts; the base's untyped GetEnumerator is still reachable through
		/// CollectionBase.
		/// </summary>
		public virtual Enumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		public EDICommentCollection (IEmfXML parentObj) : base (parentObj)
		{
		}

		public EDICommentCollection () : base (null)
		{
		}
				
		/// <summary>
		/// Lets code that only knows IEmfComplexList append a new, parented EDIComment and fill it
		/// through the IEmfXML interface.
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override Type _GetArrayType()
		{
			return typeof(EDIComment);
		}

		public virtual String Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml((IEmfXML)this, this.GetType());
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if the serializer hands back any other type, and a
		/// null result would fail with NullReferenceException at _DeserializeFixParents.
		/// </summary>
		public static EDICommentCollection FromXml(String Xml)
		{
			EDICommentCollection obj = (EDICommentCollection)EmfXMLSerializer.FromXml(Xml, typeof(EDICommentCollection));
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static EDICommentCollection FromXml(String Xml, EmfXmlOptions xmlOptions)
		{
			EDICommentCollection obj = (EDICommentCollection)EmfXMLSerializer.FromXml(Xml, typeof(EDICommentCollection));

			obj._AltatecOpts = xmlOptions;
				
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static EDICommentCollection FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		
		public static EDICommentCollection FromLegacyXml(String Xml)
		{
			return null;
		}

		public class Enumerator : IEnumerator
		{
			private IEnumerator _enumerator;
			/// <summary>
			/// Wraps the base list enumerator, so adding or removing elements while enumerating
			/// makes the next MoveNext throw InvalidOperationException.
			/// </summary>
			public Enumerator(EDICommentCollection Collection)
			{
				_enumerator = ((CollectionBase)Collection).GetEnumerator();
			}

			public virtual EDIComment Current
			{
				get	{	return (EDIComment)_enumerator.Current; }
			}

			object IEnumerator.Current
			{
				get { return Current; }
			}

			public virtual void Reset()		    {   _enumerator.Reset(); }                        
			public virtual Boolean MoveNext()	{	return _enumerator.MoveNext(); }
		}
	}
}
