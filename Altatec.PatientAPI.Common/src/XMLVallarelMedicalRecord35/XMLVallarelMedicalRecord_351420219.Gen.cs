/*
 * Wraps AppointmentType items in a typed collection on EmfXmlBaseCollection, casting the base's
 * untyped List and InnerList entries back to AppointmentType on every read. New children come
 * either from outside through Add(item) and AddToListAndApplyFilters, or are created empty by
 * Add() with the collection passed to their constructor. Static methods convert to and from
 * arrays, and FromXml deserializes with EmfXMLSerializer before running _DeserializeFixParents.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	using System;
	using System.Collections;
	using Altatec.MessageFramework.Xml;

	[Serializable()]
	public class AppointmentTypeCollection : EmfXmlBaseCollection, IEmfComplexList
	{
		public virtual AppointmentType this[int index] {
			get { return (AppointmentType)List[index];}
			set { List[index] = value; }
		}

		#region ToArray and FromArray
		
			public static AppointmentType[] ToArray(AppointmentTypeCollection AppointmentTypeCollection)
			{
				if(AppointmentTypeCollection == null)
				{
					return null;
				}
				return (AppointmentType[])AppointmentTypeCollection.InnerList.ToArray(typeof(AppointmentType));
			}

			/// <summary>
			/// A null array returns an empty collection. Otherwise every element is added through
			/// Add(item), so an array of two AppointmentType values produces a collection with
			/// Count 2, in the array's order.
			/// </summary>
			public  static AppointmentTypeCollection FromArray(AppointmentType[] Array)
			{
				AppointmentTypeCollection collection = new AppointmentTypeCollection();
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
		
		public virtual int Add(AppointmentType AppointmentType)
		{
			return AddToListAndApplyFilters(AppointmentType);
		}

		public virtual AppointmentType Add()
		{
			// The constructor receives this collection. The item is appended with List.Add and
			// returned for the caller to fill.
			AppointmentType tmpAppointmentType = new AppointmentType(this);
			List.Add(tmpAppointmentType);
			return tmpAppointmentType;
		}

		public virtual void AddRange(AppointmentTypeCollection AppointmentTypeCollection)
		{
			System.Collections.IEnumerator AppointmentTypeEnumerator = AppointmentTypeCollection.GetEnumerator();
			while (AppointmentTypeEnumerator.MoveNext())
			{
				AppointmentType tmpAppointmentType = (AppointmentType)AppointmentTypeEnumerator.Current;
				List.Add(tmpAppointmentType);
			}
		}

		/// <summary>
		/// Compares by Equals and stops at the first match, so duplicates do not change the result.
		/// </summary>
		public virtual bool Contains(AppointmentType AppointmentType)
		{
			return List.Contains(AppointmentType);
		}

		/// <summary>
		/// An item not found in the list makes CollectionBase's IList.Remove throw
		/// ArgumentException.
		/// </summary>
		public virtual void Remove(AppointmentType AppointmentType)
		{
			List.Remove(AppointmentType);
		}

		public virtual void Insert(int index, AppointmentType AppointmentType)
		{
			List.Insert(index, AppointmentType);
		}

		public virtual int IndexOf(AppointmentType AppointmentType)
		{
			return List.IndexOf(AppointmentType);
		}

		public virtual Enumerator GetEnumerator()
		{
			return new Enumerator(this);
		}
		
		public AppointmentTypeCollection(IEmfXML parentObj) : base(parentObj) {}

		public AppointmentTypeCollection() : base() {}
		
		/// <summary>
		/// Implements IEmfComplexList by returning the empty child that Add() has just appended,
		/// typed as IEmfXML.
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override Type _GetArrayType()
		{
			return typeof(AppointmentType);
		}

		public class Enumerator : System.Collections.IEnumerator
		{
			private System.Collections.IEnumerator _enumerator;

			public Enumerator(AppointmentTypeCollection Collection)
			{
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}

			public virtual AppointmentType Current
			{
				get { return (AppointmentType)_enumerator.Current;}
			}
			
			/// <summary>
			/// The non-generic Current returns the typed Current, so both views yield the same
			/// object.
			/// </summary>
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


		/// <summary>
		/// Serializes with the runtime type from GetType(), so a derived collection is written
		/// under its own type.
		/// </summary>
		public virtual string Xml
		{
			get{return EmfXMLSerializer.ToXml(this, GetType());}
		}

		public static AppointmentTypeCollection FromXml(string Xml)
		{
			AppointmentTypeCollection _AppointmentTypeCollection = (AppointmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeCollection));
			_AppointmentTypeCollection._DeserializeFixParents(null);
			return _AppointmentTypeCollection;
		}

		public static AppointmentTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			AppointmentTypeCollection _AppointmentTypeCollection = (AppointmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeCollection));
			// The options are stored before _DeserializeFixParents, so they are already set while
			// parents are fixed.
			_AppointmentTypeCollection._AltatecOpts = xmlOptions;
			_AppointmentTypeCollection._DeserializeFixParents(null);
			return _AppointmentTypeCollection;
		}
		public static AppointmentTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static AppointmentTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}
}
