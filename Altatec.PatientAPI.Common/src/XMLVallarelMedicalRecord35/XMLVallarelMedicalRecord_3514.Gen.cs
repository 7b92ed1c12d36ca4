/*
 * Holds AlertType items in a typed collection over EmfXmlBaseCollection, whose List and InnerList
 * store untyped objects that every accessor casts back. Add(item) routes through
 * AddToListAndApplyFilters, while Add(), AddRange and Insert write straight into List. The nested
 * Enumerator gives foreach a typed Current. FromArray and ToArray convert to plain arrays, and
 * FromXml parses text with EmfXMLSerializer and then runs _DeserializeFixParents before returning.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	using System;
	using System.Collections;
	using Altatec.MessageFramework.Xml;

	[Serializable()]
	public class AlertTypeCollection : EmfXmlBaseCollection, IEmfComplexList
	{
		public virtual AlertType this[int index] {
			get { return (AlertType)List[index];}
			set { List[index] = value; }
		}

		#region ToArray and FromArray
		
			public static AlertType[] ToArray(AlertTypeCollection AlertTypeCollection)
			{
				if(AlertTypeCollection == null)
				{
					return null;
				}
				return (AlertType[])AlertTypeCollection.InnerList.ToArray(typeof(AlertType));
			}

			/// <summary>
			/// A null array gives an empty collection rather than null, the opposite of ToArray,
			/// which returns null for null input.
			/// </summary>
			public  static AlertTypeCollection FromArray(AlertType[] Array)
			{
				AlertTypeCollection collection = new AlertTypeCollection();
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
		
		public virtual int Add(AlertType AlertType)
		{
			return AddToListAndApplyFilters(AlertType);
		}

		/// <summary>
		/// The new AlertType is built with this collection passed to its constructor and is
		/// appended without going through AddToListAndApplyFilters.
		/// </summary>
		public virtual AlertType Add()
		{
			AlertType tmpAlertType = new AlertType(this);
			List.Add(tmpAlertType);
			return tmpAlertType;
		}

		/// <summary>
		/// Needs a non-null source other than this collection, since adding to InnerList during its
		/// own enumeration makes the ArrayList enumerator throw InvalidOperationException.
		/// </summary>
		public virtual void AddRange(AlertTypeCollection AlertTypeCollection)
		{
			System.Collections.IEnumerator AlertTypeEnumerator = AlertTypeCollection.GetEnumerator();
			while (AlertTypeEnumerator.MoveNext())
			{
				AlertType tmpAlertType = (AlertType)AlertTypeEnumerator.Current;
				List.Add(tmpAlertType);
			}
		}

		public virtual bool Contains(AlertType AlertType)
		{
			return List.Contains(AlertType);
		}

		/// <summary>
		/// Throws ArgumentException when the item is absent, as CollectionBase's IList.Remove does.
		/// </summary>
		public virtual void Remove(AlertType AlertType)
		{
			List.Remove(AlertType);
		}

		public virtual void Insert(int index, AlertType AlertType)
		{
			List.Insert(index, AlertType);
		}

		public virtual int IndexOf(AlertType AlertType)
		{
			return List.IndexOf(AlertType);
		}

		/// <summary>
		/// foreach binds to this method by pattern, so loop variables come out typed as AlertType
		/// with no cast at the call site.
		/// </summary>
		public virtual Enumerator GetEnumerator()
		{
			return new Enumerator(this);
		}
		
		public AlertTypeCollection(IEmfXML parentObj) : base(parentObj) {}

		public AlertTypeCollection() : base() {}
		
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override Type _GetArrayType()
		{
			return typeof(AlertType);
		}

		public class Enumerator : System.Collections.IEnumerator
		{
			private System.Collections.IEnumerator _enumerator;

			public Enumerator(AlertTypeCollection Collection)
			{
				// The cast reaches the base GetEnumerator over the stored list. Calling the typed
				// GetEnumerator here would build another Enumerator and recurse without end.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}

			/// <summary>
			/// Reading this before the first MoveNext, or after MoveNext has returned false, throws
			/// InvalidOperationException from the ArrayList enumerator.
			/// </summary>
			public virtual AlertType Current
			{
				get { return (AlertType)_enumerator.Current;}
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

		public static AlertTypeCollection FromXml(string Xml)
		{
			AlertTypeCollection _AlertTypeCollection = (AlertTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AlertTypeCollection));
			_AlertTypeCollection._DeserializeFixParents(null);
			return _AlertTypeCollection;
		}

		public static AlertTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			AlertTypeCollection _AlertTypeCollection = (AlertTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AlertTypeCollection));
			_AlertTypeCollection._AltatecOpts = xmlOptions;
			_AlertTypeCollection._DeserializeFixParents(null);
			return _AlertTypeCollection;
		}
		public static AlertTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static AlertTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}
}
