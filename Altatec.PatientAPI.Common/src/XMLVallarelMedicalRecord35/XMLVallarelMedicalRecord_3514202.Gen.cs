/*
 * Keeps AllergyType items in a typed wrapper over EmfXmlBaseCollection. Each accessor casts
 * objects from the base List or InnerList, and writes pass through List so CollectionBase's hooks
 * see them. Items arrive through Add(item), which calls AddToListAndApplyFilters, or directly
 * through Add(), AddRange and Insert. XML text is parsed by EmfXMLSerializer and then passed to
 * _DeserializeFixParents, and array conversion runs both ways.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	using System;
	using System.Collections;
	using Altatec.MessageFramework.Xml;

	[Serializable()]
	public class AllergyTypeCollection : EmfXmlBaseCollection, IEmfComplexList
	{
		/// <summary>
		/// Reads cast to AllergyType, and writes replace the slot through List. Both require 0
		/// &lt;= index &lt; Count, or ArgumentOutOfRangeException is thrown.
		/// </summary>
		public virtual AllergyType this[int index] {
			get { return (AllergyType)List[index];}
			set { List[index] = value; }
		}

		#region ToArray and FromArray
		
			/// <summary>
			/// ArrayList.ToArray(Type) copies the references into a new AllergyType array. An
			/// element of any other type makes that call throw InvalidCastException.
			/// </summary>
			public static AllergyType[] ToArray(AllergyTypeCollection AllergyTypeCollection)
			{
				if(AllergyTypeCollection == null)
				{
					return null;
				}
				return (AllergyType[])AllergyTypeCollection.InnerList.ToArray(typeof(AllergyType));
			}

			public  static AllergyTypeCollection FromArray(AllergyType[] Array)
			{
				AllergyTypeCollection collection = new AllergyTypeCollection();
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
		/// The returned index is whatever AddToListAndApplyFilters reports. Add(), AddRange and
		/// Insert skip that method.
		/// </summary>
		public virtual int Add(AllergyType AllergyType)
		{
			return AddToListAndApplyFilters(AllergyType);
		}

		public virtual AllergyType Add()
		{
			AllergyType tmpAllergyType = new AllergyType(this);
			List.Add(tmpAllergyType);
			return tmpAllergyType;
		}

		public virtual void AddRange(AllergyTypeCollection AllergyTypeCollection)
		{
			System.Collections.IEnumerator AllergyTypeEnumerator = AllergyTypeCollection.GetEnumerator();
			while (AllergyTypeEnumerator.MoveNext())
			{
				AllergyType tmpAllergyType = (AllergyType)AllergyTypeEnumerator.Current;
				List.Add(tmpAllergyType);
			}
		}

		public virtual bool Contains(AllergyType AllergyType)
		{
			return List.Contains(AllergyType);
		}

		public virtual void Remove(AllergyType AllergyType)
		{
			List.Remove(AllergyType);
		}

		/// <summary>
		/// Valid indexes are 0 through Count, and inserting at Count appends.
		/// </summary>
		public virtual void Insert(int index, AllergyType AllergyType)
		{
			List.Insert(index, AllergyType);
		}

		public virtual int IndexOf(AllergyType AllergyType)
		{
			return List.IndexOf(AllergyType);
		}

		public virtual Enumerator GetEnumerator()
		{
			return new Enumerator(this);
		}
		
		public AllergyTypeCollection(IEmfXML parentObj) : base(parentObj) {}

		public AllergyTypeCollection() : base() {}
		
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override Type _GetArrayType()
		{
			return typeof(AllergyType);
		}

		public class Enumerator : System.Collections.IEnumerator
		{
			private System.Collections.IEnumerator _enumerator;

			public Enumerator(AllergyTypeCollection Collection)
			{
				// Casting to CollectionBase selects its enumerator over the stored list, not this
				// class's typed GetEnumerator, which would only construct another Enumerator.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}

			public virtual AllergyType Current
			{
				get { return (AllergyType)_enumerator.Current;}
			}
			
			object System.Collections.IEnumerator.Current
			{
				get { return Current;}
			}

			/// <summary>
			/// Moves back before the first item, so MoveNext must be called again before Current
			/// can be read.
			/// </summary>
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

		public static AllergyTypeCollection FromXml(string Xml)
		{
			AllergyTypeCollection _AllergyTypeCollection = (AllergyTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AllergyTypeCollection));
			// Called after parsing and before returning, with null because a collection read alone
			// has no owning object.
			_AllergyTypeCollection._DeserializeFixParents(null);
			return _AllergyTypeCollection;
		}

		public static AllergyTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			AllergyTypeCollection _AllergyTypeCollection = (AllergyTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AllergyTypeCollection));
			_AllergyTypeCollection._AltatecOpts = xmlOptions;
			_AllergyTypeCollection._DeserializeFixParents(null);
			return _AllergyTypeCollection;
		}
		public static AllergyTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static AllergyTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}
}
