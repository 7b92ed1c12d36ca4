/*
 * Stores AttachmentType items in a typed collection built on EmfXmlBaseCollection. Reads cast the
 * base's untyped List entries, and the nested Enumerator adapts the base enumerator so foreach
 * yields AttachmentType. Add(item) is the only route through AddToListAndApplyFilters; Add(),
 * AddRange and Insert write directly. XML parsing goes through EmfXMLSerializer and ends with
 * _DeserializeFixParents, and arrays convert in both directions.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	using System;
	using System.Collections;
	using Altatec.MessageFramework.Xml;

	[Serializable()]
	public class AttachmentTypeCollection : EmfXmlBaseCollection, IEmfComplexList
	{
		public virtual AttachmentType this[int index] {
			get { return (AttachmentType)List[index];}
			set { List[index] = value; }
		}

		#region ToArray and FromArray
		
			/// <summary>
			/// Returns null for a null collection, a zero-length array for an empty one, and
			/// otherwise a new array sharing the item references.
			/// </summary>
			public static AttachmentType[] ToArray(AttachmentTypeCollection AttachmentTypeCollection)
			{
				if(AttachmentTypeCollection == null)
				{
					return null;
				}
				return (AttachmentType[])AttachmentTypeCollection.InnerList.ToArray(typeof(AttachmentType));
			}

			public  static AttachmentTypeCollection FromArray(AttachmentType[] Array)
			{
				AttachmentTypeCollection collection = new AttachmentTypeCollection();
				if(Array == null)
				{
					return collection;
				}
				for(int i = 0; i < Array.GetLength(0); i++)
				{
					collection.Add(Array[i]);
				}
				return collection;
			}
		#endregion
		
		/// <summary>
		/// Within this class, only this overload calls AddToListAndApplyFilters, and it returns the
		/// index that method gives back.
		/// </summary>
		public virtual int Add(AttachmentType AttachmentType)
		{
			return AddToListAndApplyFilters(AttachmentType);
		}

		public virtual AttachmentType Add()
		{
			AttachmentType tmpAttachmentType = new AttachmentType(this);
			List.Add(tmpAttachmentType);
			return tmpAttachmentType;
		}

		public virtual void AddRange(AttachmentTypeCollection AttachmentTypeCollection)
		{
			// The source must be non-null and different from this collection; enumerating
			// InnerList while adding to it throws InvalidOperationException.
			System.Collections.IEnumerator AttachmentTypeEnumerator = AttachmentTypeCollection.GetEnumerator();
			while (AttachmentTypeEnumerator.MoveNext())
			{
				AttachmentType tmpAttachmentType = (AttachmentType)AttachmentTypeEnumerator.Current;
				List.Add(tmpAttachmentType);
			}
		}

		public virtual bool Contains(AttachmentType AttachmentType)
		{
			return List.Contains(AttachmentType);
		}

		public virtual void Remove(AttachmentType AttachmentType)
		{
			List.Remove(AttachmentType);
		}

		public virtual void Insert(int index, AttachmentType AttachmentType)
		{
			List.Insert(index, AttachmentType);
		}

		/// <summary>
		/// Returns the first index whose item Equals the argument, or -1 when there is none.
		/// </summary>
		public virtual int IndexOf(AttachmentType AttachmentType)
		{
			return List.IndexOf(AttachmentType);
		}

		/// <summary>
		/// foreach picks up this method by pattern, so each loop variable is an AttachmentType
		/// without a cast.
		/// </summary>
		public virtual Enumerator GetEnumerator()
		{
			return new Enumerator(this);
		}
		
		public AttachmentTypeCollection(IEmfXML parentObj) : base(parentObj) {}

		public AttachmentTypeCollection() : base() {}
		
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override Type _GetArrayType()
		{
			return typeof(AttachmentType);
		}

		public class Enumerator : System.Collections.IEnumerator
		{
			private System.Collections.IEnumerator _enumerator;

			public Enumerator(AttachmentTypeCollection Collection)
			{
				// The cast selects the base enumerator over the stored list; the typed
				// GetEnumerator would recurse by building more Enumerators.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}

			public virtual AttachmentType Current
			{
				get { return (AttachmentType)_enumerator.Current;}
			}
			
			object System.Collections.IEnumerator.Current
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


		public virtual string Xml
		{
			get{return EmfXMLSerializer.ToXml(this, GetType());}
		}

		public static AttachmentTypeCollection FromXml(string Xml)
		{
			AttachmentTypeCollection _AttachmentTypeCollection = (AttachmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AttachmentTypeCollection));
			// Runs after parsing and before returning; null is passed because a collection read on
			// its own has no owner.
			_AttachmentTypeCollection._DeserializeFixParents(null);
			return _AttachmentTypeCollection;
		}

		public static AttachmentTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			AttachmentTypeCollection _AttachmentTypeCollection = (AttachmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AttachmentTypeCollection));
			_AttachmentTypeCollection._AltatecOpts = xmlOptions;
			_AttachmentTypeCollection._DeserializeFixParents(null);
			return _AttachmentTypeCollection;
		}
		public static AttachmentTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static AttachmentTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}
}
