/*
 * Two typed list wrappers, one for AppointmentStruct and one for HolderStruct, sit on
 * EmfXmlBaseCollection and cast its untyped List and InnerList to a single element type. Items
 * enter through Add(item), which routes to the base's AddToListAndApplyFilters, or through Add(),
 * AddRange and Insert, which write straight to List. New children made by Add() receive the
 * collection in their constructor. Static FromArray and ToArray convert to and from plain arrays.
 * FromXml parses text with EmfXMLSerializer and calls _DeserializeFixParents before returning the
 * result, and both classes expose a lazy generic enumerator over InnerList.
 */
using System.Collections.Generic;
using System.Collections;

namespace Altatec.Common.PatientAPI.PatientAppointmentList
{
	[System.Serializable()]
	public class AppointmentStructCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, IEnumerable<Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStruct>, Altatec.MessageFramework.Xml.IEmfComplexList
	{
		/// <summary>
		/// Reads cast the stored object to AppointmentStruct. Writes go through
		/// CollectionBase.List, so its validation hooks run, and an index outside 0..Count-1 throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public virtual Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStruct this[int index] {
			get { return (Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStruct)List[index];}
			set { List[index] = value; }
		}

		#region ToArray and FromArray
		
			/// <summary>
			/// A null collection returns null. Otherwise the result is a new typed array holding
			/// the same item references in list order, and an empty collection gives a zero-length
			/// array.
			/// </summary>
			public static Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStruct[] ToArray(AppointmentStructCollection AppointmentStructCollection)
			{
				if(AppointmentStructCollection == null)
				{
					return null;
				}
				return (Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStruct[])AppointmentStructCollection.InnerList.ToArray(typeof(AppointmentStruct));
			}

			/// <summary>
			/// Unlike ToArray, a null array yields an empty collection, never null. Each element
			/// goes through Add(item) and its AddToListAndApplyFilters call, so a three-element
			/// array means three such adds, in order 0, 1, 2.
			/// </summary>
			public  static AppointmentStructCollection FromArray(Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStruct[] Array)
			{
				AppointmentStructCollection collection = new AppointmentStructCollection();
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
		/// Returns whatever index AddToListAndApplyFilters reports for the item. Within this class
		/// it is the only add path that calls that method, since Add(), AddRange and Insert write
		/// to List directly.
		/// </summary>
		public virtual int Add(Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStruct AppointmentStruct)
		{
			return AddToListAndApplyFilters(AppointmentStruct);
		}

		/// <summary>
		/// Creates an empty AppointmentStruct whose constructor receives this collection, appends
		/// it and returns it so the caller can fill it in place.
		/// </summary>
		public virtual AppointmentStruct Add()
		{
			AppointmentStruct tmpAppointmentStruct = new AppointmentStruct(this);
			List.Add(tmpAppointmentStruct);
			return tmpAppointmentStruct;
		}

		/// <summary>
		/// A null source throws NullReferenceException. Passing this same collection changes
		/// InnerList while it is being enumerated, which the ArrayList enumerator rejects with
		/// InvalidOperationException. Items are shared by reference, not copied.
		/// </summary>
		public virtual void AddRange(AppointmentStructCollection AppointmentStructCollection)
		{
			System.Collections.IEnumerator AppointmentStructEnumerator = AppointmentStructCollection.GetEnumerator();
			while (AppointmentStructEnumerator.MoveNext())
			{
				Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStruct tmpAppointmentStruct = (AppointmentStruct)AppointmentStructEnumerator.Current;
				List.Add(tmpAppointmentStruct);
			}
		}

		public virtual bool Contains(Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStruct AppointmentStruct)
		{
			return List.Contains(AppointmentStruct);
		}

		/// <summary>
		/// CollectionBase's IList.Remove throws ArgumentException when the item is not in the list,
		/// and when it is present it removes only the first match.
		/// </summary>
		public virtual void Remove(Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStruct AppointmentStruct)
		{
			List.Remove(AppointmentStruct);
		}

		/// <summary>
		/// The index may run from 0 to Count, where Count appends at the end; items at and after
		/// the index shift up by one.
		/// </summary>
		public virtual void Insert(int index, Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStruct AppointmentStruct)
		{
			List.Insert(index, AppointmentStruct);
		}

		/// <summary>
		/// Matches by Equals and returns the first position found, or -1 when the item is absent.
		/// </summary>
		public virtual int IndexOf(Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStruct AppointmentStruct)
		{
			return List.IndexOf(AppointmentStruct);
		}
		
		public AppointmentStructCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj){}

		public AppointmentStructCollection() : base(null){}
		
		/// <summary>
		/// Satisfies IEmfComplexList by creating and appending a new empty child through Add() and
		/// returning it as IEmfXML.
		/// </summary>
		public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override System.Type _GetArrayType()
		{
			return typeof(AppointmentStruct);
		}




		/// <summary>
		/// Excluded from XML serialization. On an empty collection Count-1 is -1, so reading this
		/// property throws ArgumentOutOfRangeException.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public AppointmentStruct LastInList
		{
			get{return this[Count-1];}
		}

		/// <summary>
		/// Serializes using the runtime type from GetType(), so a subclass is written as itself
		/// rather than as AppointmentStructCollection.
		/// </summary>
		public virtual string Xml
		{
			get{return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());}
		}

		public static AppointmentStructCollection FromXml(string Xml)
		{
			AppointmentStructCollection _AppointmentStructCollection = (AppointmentStructCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentStructCollection));
			// Runs right after parsing and before the collection is returned; null is passed
			// because a collection read on its own has no owning object.
			_AppointmentStructCollection._DeserializeFixParents(null);
			return _AppointmentStructCollection;
		}

		public static AppointmentStructCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			AppointmentStructCollection _AppointmentStructCollection = (AppointmentStructCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentStructCollection));
			// The options are stored before _DeserializeFixParents runs, so they are already in
			// place during that step.
			_AppointmentStructCollection._AltatecOpts = xmlOptions;
			_AppointmentStructCollection._DeserializeFixParents(null);
			return _AppointmentStructCollection;
		}
		public static AppointmentStructCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static AppointmentStructCollection FromLegacyXml(string Xml)
		{
			return null;
		}	
	
		#region IEnumerable<AppointmentStruct> Members

		/// <summary>
		/// This is a lazy iterator: each InnerList item is cast only as it is reached, so a stored
		/// object of another type throws InvalidCastException at that point.
		/// </summary>
		public virtual IEnumerator<Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStruct> GetEnumerator()
		{
			foreach (Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStruct typedChild in InnerList)
			{
				yield return typedChild;
			}			
		}

		#endregion
	}

	/// <summary>
	/// Mirrors AppointmentStructCollection member for member with HolderStruct as the element type,
	/// so the same rules for adds, removal, indexes and XML apply.
	/// </summary>
	[System.Serializable()]
	public class HolderStructCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, IEnumerable<Altatec.Common.PatientAPI.PatientAppointmentList.HolderStruct>, Altatec.MessageFramework.Xml.IEmfComplexList
	{
		public virtual Altatec.Common.PatientAPI.PatientAppointmentList.HolderStruct this[int index] {
			get { return (Altatec.Common.PatientAPI.PatientAppointmentList.HolderStruct)List[index];}
			set { List[index] = value; }
		}

		#region ToArray and FromArray
		
			public static Altatec.Common.PatientAPI.PatientAppointmentList.HolderStruct[] ToArray(HolderStructCollection HolderStructCollection)
			{
				if(HolderStructCollection == null)
				{
					return null;
				}
				return (Altatec.Common.PatientAPI.PatientAppointmentList.HolderStruct[])HolderStructCollection.InnerList.ToArray(typeof(HolderStruct));
			}

			public  static HolderStructCollection FromArray(Altatec.Common.PatientAPI.PatientAppointmentList.HolderStruct[] Array)
			{
				HolderStructCollection collection = new HolderStructCollection();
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
		
		public virtual int Add(Altatec.Common.PatientAPI.PatientAppointmentList.HolderStruct HolderStruct)
		{
			return AddToListAndApplyFilters(HolderStruct);
		}

		public virtual HolderStruct Add()
		{
			HolderStruct tmpHolderStruct = new HolderStruct(this);
			List.Add(tmpHolderStruct);
			return tmpHolderStruct;
		}

		public virtual void AddRange(HolderStructCollection HolderStructCollection)
		{
			// The same limit as the appointment AddRange applies: the source must be non-null and
			// must be a different collection.
			System.Collections.IEnumerator HolderStructEnumerator = HolderStructCollection.GetEnumerator();
			while (HolderStructEnumerator.MoveNext())
			{
				Altatec.Common.PatientAPI.PatientAppointmentList.HolderStruct tmpHolderStruct = (HolderStruct)HolderStructEnumerator.Current;
				List.Add(tmpHolderStruct);
			}
		}

		public virtual bool Contains(Altatec.Common.PatientAPI.PatientAppointmentList.HolderStruct HolderStruct)
		{
			return List.Contains(HolderStruct);
		}

		public virtual void Remove(Altatec.Common.PatientAPI.PatientAppointmentList.HolderStruct HolderStruct)
		{
			List.Remove(HolderStruct);
		}

		public virtual void Insert(int index, Altatec.Common.PatientAPI.PatientAppointmentList.HolderStruct HolderStruct)
		{
			List.Insert(index, HolderStruct);
		}

		public virtual int IndexOf(Altatec.Common.PatientAPI.PatientAppointmentList.HolderStruct HolderStruct)
		{
			return List.IndexOf(HolderStruct);
		}
		
		public HolderStructCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj){}

		public HolderStructCollection() : base(null){}
		
		public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override System.Type _GetArrayType()
		{
			return typeof(HolderStruct);
		}




		[System.Xml.Serialization.XmlIgnore()]
		public HolderStruct LastInList
		{
			// Throws ArgumentOutOfRangeException when the collection is empty, because Count-1 is
			// then -1.
			get{return this[Count-1];}
		}

		public virtual string Xml
		{
			get{return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());}
		}

		public static HolderStructCollection FromXml(string Xml)
		{
			HolderStructCollection _HolderStructCollection = (HolderStructCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(HolderStructCollection));
			_HolderStructCollection._DeserializeFixParents(null);
			return _HolderStructCollection;
		}

		public static HolderStructCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			HolderStructCollection _HolderStructCollection = (HolderStructCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(HolderStructCollection));
			_HolderStructCollection._AltatecOpts = xmlOptions;
			// Options are set first and parents fixed second, as in the appointment variant.
			_HolderStructCollection._DeserializeFixParents(null);
			return _HolderStructCollection;
		}
		public static HolderStructCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static HolderStructCollection FromLegacyXml(string Xml)
		{
			return null;
		}	
	
		#region IEnumerable<HolderStruct> Members

		public virtual IEnumerator<Altatec.Common.PatientAPI.PatientAppointmentList.HolderStruct> GetEnumerator()
		{
			foreach (Altatec.Common.PatientAPI.PatientAppointmentList.HolderStruct typedChild in InnerList)
			{
				yield return typedChild;
			}			
		}

		#endregion
	}

}
