/*
 * Holds AlertType entries in a typed list with array and XML converters. Instead of the generic
 * IEnumerable, it walks items through its own nested Enumerator, which wraps the base list's
 * enumerator and casts Current. Add(item) routes through AddToListAndApplyFilters; Add() builds an
 * entry parented to this list. XML reading restores parent links with a null top parent.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
	using System;

	[Serializable]
	public class AlertTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList 
	{
		public virtual AlertType this[int index]
		{
			get { return (AlertType)List[index];}
			set { List[index] = value; }
		}

		public static AlertType[] ToArray(AlertTypeCollection AlertTypeCollection)
		{
			if( AlertTypeCollection == null)
				return null;
			// The returned array has exactly Count elements of type AlertType. A null collection
			// gives null.
			return (AlertType[])AlertTypeCollection.InnerList.ToArray(typeof(AlertType));
		}

		public static AlertTypeCollection FromArray(AlertType[] Array)
		{
			AlertTypeCollection aCollection = new AlertTypeCollection();
			if (Array == null)
				return aCollection;
			for (int i = 0; i < Array.GetLength(0); i++)
			{
				aCollection.Add(Array[i]);
			}
			return aCollection;
		}

		public virtual int Add(AlertType AlertType) 
		{
			return AddToListAndApplyFilters(AlertType);
		}

		public virtual AlertType Add() {AlertType aAlertType = new AlertType(this);
			List.Add(aAlertType);
			return aAlertType; }

		public virtual void AddRange(AlertTypeCollection AlertTypeCollection) 
		{
			// The foreach here uses the typed Enumerator below. Items go in through List.Add,
			// skipping AddToListAndApplyFilters, and passing the same collection throws
			// InvalidOperationException mid-walk.
			foreach (AlertType alerttype in AlertTypeCollection)
				List.Add(alerttype);
		}

		public virtual bool Contains(AlertType AlertType) 
		{
			return List.Contains(AlertType);
		}

		public virtual void Remove(AlertType AlertType) 
		{
			// CollectionBase throws ArgumentException if the item is not present.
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
		/// The class has no generic IEnumerable, so foreach over it binds to this method and gets
		/// AlertType values from Enumerator.Current.
		/// </summary>
		public virtual Enumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		public AlertTypeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {}
		public AlertTypeCollection() : base(null) {}


		public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList()
		{
			return this.Add();
		}

		public override System.Type _GetArrayType() {
			return typeof(AlertType);
		}

		public virtual string Xml
		{
			get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());}
		}


		public static AlertTypeCollection FromXml(string Xml)
		{
			AlertTypeCollection aCollection = (AlertTypeCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AlertTypeCollection));
			aCollection._DeserializeFixParents(null);
			return aCollection;
		}
		public static AlertTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			AlertTypeCollection aCollection = (AlertTypeCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AlertTypeCollection));
			aCollection._AltatecOpts = xmlOptions;
			// The options are stored before the parent fix-up runs.
			aCollection._DeserializeFixParents(null);
			return aCollection;
		}

	public static AlertTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
	{
		
				return null;
			
	}
		public static AlertTypeCollection FromLegacyXml(string Xml)
	{
		
				return null;
			
	}

		/// <summary>
		/// This wraps the base list enumerator and adds a typed Current. It keeps no position of
		/// its own.
		/// </summary>
		public class Enumerator : System.Collections.IEnumerator
		{
			private System.Collections.IEnumerator _enumerator;
			public Enumerator(AlertTypeCollection Collection)
			{
				// The cast to CollectionBase selects the base GetEnumerator. Calling
				// Collection.GetEnumerator() would reach the method above, build another
				// Enumerator, and recurse without end.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}

			public virtual AlertType Current
			{
				// Before the first MoveNext, or after MoveNext returns false, the wrapped
				// enumerator throws InvalidOperationException.
				get{return (AlertType)_enumerator.Current;}
			}

			object System.Collections.IEnumerator.Current
			{
				// This gives non-generic callers the same typed object as the public Current.
				get { return Current; }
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

	}
}
