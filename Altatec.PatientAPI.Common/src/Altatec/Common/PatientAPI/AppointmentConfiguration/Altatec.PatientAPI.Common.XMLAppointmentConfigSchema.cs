namespace Altatec.Common.PatientAPI.AppointmentConfiguration
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using Altatec.MessageFramework.Xml;
	using EmfXML = Altatec.MessageFramework.Xml;
	/// <summary>
	/// Typed list of HolderStruct. Only Add(HolderStruct), and FromArray through it, route items
	/// through AddToListAndApplyFilters. Add(), AddRange, Insert and the indexer setter write to
	/// List directly.
	/// </summary>
	[Serializable()]	public class HolderStructCollection : EmfXmlBaseCollection, IEnumerable<HolderStruct>, IEmfComplexList
	{

		public virtual HolderStruct this[int index]
		{
			get
			{
				return (HolderStruct)List[index];
			}
			set
			{
				// The replacement item does not pass through filters.
				List[index] = value;
			}
		}
		
		/// <summary>
		/// This method will return an array of HolderStruct from a given HolderStructCollection
		/// </summary>
		public static HolderStruct[] ToArray(HolderStructCollection HolderStructCollection)
		{
			if (HolderStructCollection == null)
				return null;

			// A null collection gives null, whereas FromArray turns a null array into an empty
			// collection.
			return (HolderStruct[])HolderStructCollection.InnerList.ToArray(typeof(HolderStruct));
		}
		
		/// <summary>
		/// This method will return a HolderStructCollection from an array of HolderStruct
		/// </summary>
		public static HolderStructCollection FromArray(HolderStruct[] Array)
		{
			// A null array gives an empty collection with default options, never null. Each
			// element goes through Add(HolderStruct), so filters apply on the way in.
			HolderStructCollection c = new HolderStructCollection();
			if (Array == null)
				return c;
			// GetLength(0) is the same as Length for this one-dimensional array.
			for (int i = 0; i < Array.GetLength(0); i++)
        		c.Add(Array[i]);	
			return c;
		}

		/// <summary>
		/// This method will add an instance of HolderStruct to the current HolderStructCollection
		/// </summary>
		public virtual int Add(HolderStruct HolderStruct)
		{
			// This is the only add path in the class that applies filters. Route any new adder
			// through it if filtering must hold.
			return AddToListAndApplyFilters(HolderStruct);
		}

		/// <summary>
		/// Creates the element with this collection as its parent, then appends it. It is written
		/// to List directly, so AddToListAndApplyFilters is not run for it.
		/// </summary>
		public virtual HolderStruct Add()
		{
			HolderStruct h = new HolderStruct(this);
			List.Add(h);
			return h;
		}

		/// <summary>
		/// This method will add a HolderStructCollection to the current HolderStructCollection
		/// </summary>
		public virtual void AddRange(HolderStructCollection HolderStructCollection)
		{
			// The argument must not be null, since foreach over null throws
			// NullReferenceException. Items are appended as they are, without filters.
			foreach (HolderStruct n in HolderStructCollection)
				List.Add(n);
		}

		/// <summary>
		/// This method will determine if the current HolderStructCollection Contains a specific HolderStruct
		/// </summary>
		public virtual bool Contains(HolderStruct HolderStruct)
		{
			return List.Contains(HolderStruct);
		}

		/// <summary>
		/// This method will remove a specific HolderStruct from a current HolderStructCollection
		/// </summary>
		public virtual void Remove(HolderStruct HolderStruct)
		{
			List.Remove(HolderStruct);
		}
		
		/// <summary>
		/// This method will insert a specific HolderStruct at a given index into a given HolderStructCollection
		/// </summary>
		public virtual void Insert(int index, HolderStruct HolderStruct)
		{
			// Like Add(), this skips filters. The index may run from 0 to Count inclusive; Count
			// appends.
			List.Insert(index, HolderStruct);
		}
		
		#region IEnumerable Interface
		/// <summary>
		/// This method returns the index of a given HolderStruct in the current HolderStructCollection
		/// </summary>
		public virtual int IndexOf(HolderStruct HolderStruct)
		{
			return List.IndexOf(HolderStruct);
		}

		/// <summary>
		/// This method will provide an IEnumerator for a current HolderStructCollection
		/// </summary>
		public virtual new IEnumerator<HolderStruct> GetEnumerator() 
		{
			// Hides the base enumerator with a typed one. It runs lazily over InnerList, and the
			// foreach cast throws InvalidCastException when it reaches an item that is not a
			// HolderStruct.
			foreach (HolderStruct data in InnerList)
				yield return data;
		}

		#endregion

		/// <summary>
		/// Base constructor
		/// </summary>
		public HolderStructCollection(IEmfXML parentObj) : base(parentObj) {}

		/// <summary>
		/// Base constructor
		/// </summary>
		public HolderStructCollection() : base(null) {}

		/// <summary>
		/// This method is used by the framework to add and attach child objects to a complex list
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			// Returns the element Add() has already appended and parented, so the framework works
			// on the stored instance.
			return Add();
		}

		/// <summary>
		/// This method is used by the framework to determine what object type is stored in this list
		/// </summary>
		public override Type _GetArrayType()
		{
			// Keep this in step with the element type cast in the indexer, ToArray and
			// GetEnumerator.
			return typeof(HolderStruct);
		}

		/// <summary>
		/// LastInList fro retrieving the last node in the list.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public HolderStruct LastInList
		{
			// Count must be at least 1. With 3 items the index is 2; on an empty list it is -1.
			get { return this[this.Count - 1]; }
		}

		/// <summary>
		/// This method will serialize a calling instance of the object
		/// </summary>
		public virtual string Xml
		{
			// GetType() makes a subclass serialize as its own type rather than as
			// HolderStructCollection.
			get { return EmfXML.EmfXMLSerializer.ToXml(this, this.GetType()); }
		}

		/// <summary>
		/// This method is used to create an instance of a HolderStructCollection from XML output
		/// </summary>
		public static HolderStructCollection FromXml(string Xml)
		{
			// The result is a new top-level collection, so _DeserializeFixParents gets null as its
			// parent. It has to run after deserialization, once the items exist.
			HolderStructCollection c = (HolderStructCollection)EmfXML.EmfXMLSerializer.FromXml(Xml, typeof(HolderStructCollection));
			//Call the the parent fix method
			c._DeserializeFixParents(null);
			return c;
		}

		/// <summary>
		/// This method is used to create an instance of a HolderStructCollection from XML output
		/// </summary>
		public static HolderStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			// The options are assigned after deserialization but before _DeserializeFixParents, so
			// that step runs with the caller's options. Root's override, for one, reads
			// Filters.SetFilter there. Moving the assignment below the call would leave that step
			// on the default options.
			HolderStructCollection c = (HolderStructCollection)EmfXML.EmfXMLSerializer.FromXml(Xml, typeof(HolderStructCollection));
			//Apply the passed in Filters
			c._AltatecOpts=xmlOptions;			
			
			//Call the the parent fix method
			c._DeserializeFixParents(null);
			return c;
		}
		
		public static HolderStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static HolderStructCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}	

	/// <summary>
	/// Typed list of HolidayStruct, built the same way as HolderStructCollection. Only
	/// Add(HolidayStruct) and FromArray apply filters.
	/// </summary>
	[Serializable()]	public class HolidayStructCollection : EmfXmlBaseCollection, IEnumerable<HolidayStruct>, IEmfComplexList
	{

		public virtual HolidayStruct this[int index]
		{
			get
			{
				return (HolidayStruct)List[index];
			}
			set
			{
				List[index] = value;
			}
		}
		
		/// <summary>
		/// This method will return an array of HolidayStruct from a given HolidayStructCollection
		/// </summary>
		public static HolidayStruct[] ToArray(HolidayStructCollection HolidayStructCollection)
		{
			if (HolidayStructCollection == null)
				return null;

			return (HolidayStruct[])HolidayStructCollection.InnerList.ToArray(typeof(HolidayStruct));
		}
		
		/// <summary>
		/// This method will return a HolidayStructCollection from an array of HolidayStruct
		/// </summary>
		public static HolidayStructCollection FromArray(HolidayStruct[] Array)
		{
			// A null array gives an empty collection, never null. Elements pass through
			// Add(HolidayStruct) and its filters.
			HolidayStructCollection c = new HolidayStructCollection();
			if (Array == null)
				return c;
			for (int i = 0; i < Array.GetLength(0); i++)
        		c.Add(Array[i]);	
			return c;
		}

		/// <summary>
		/// This method will add an instance of HolidayStruct to the current HolidayStructCollection
		/// </summary>
		public virtual int Add(HolidayStruct HolidayStruct)
		{
			return AddToListAndApplyFilters(HolidayStruct);
		}

		/// <summary>
		/// Parents the new element to this collection. It is written to List directly, so filters
		/// are not run.
		/// </summary>
		public virtual HolidayStruct Add()
		{
			HolidayStruct h = new HolidayStruct(this);
			List.Add(h);
			return h;
		}

		/// <summary>
		/// This method will add a HolidayStructCollection to the current HolidayStructCollection
		/// </summary>
		public virtual void AddRange(HolidayStructCollection HolidayStructCollection)
		{
			// The argument must not be null. Items are appended without filters.
			foreach (HolidayStruct n in HolidayStructCollection)
				List.Add(n);
		}

		/// <summary>
		/// This method will determine if the current HolidayStructCollection Contains a specific HolidayStruct
		/// </summary>
		public virtual bool Contains(HolidayStruct HolidayStruct)
		{
			return List.Contains(HolidayStruct);
		}

		/// <summary>
		/// This method will remove a specific HolidayStruct from a current HolidayStructCollection
		/// </summary>
		public virtual void Remove(HolidayStruct HolidayStruct)
		{
			List.Remove(HolidayStruct);
		}
		
		/// <summary>
		/// This method will insert a specific HolidayStruct at a given index into a given HolidayStructCollection
		/// </summary>
		public virtual void Insert(int index, HolidayStruct HolidayStruct)
		{
			List.Insert(index, HolidayStruct);
		}
		
		#region IEnumerable Interface
		/// <summary>
		/// This method returns the index of a given HolidayStruct in the current HolidayStructCollection
		/// </summary>
		public virtual int IndexOf(HolidayStruct HolidayStruct)
		{
			return List.IndexOf(HolidayStruct);
		}

		/// <summary>
		/// This method will provide an IEnumerator for a current HolidayStructCollection
		/// </summary>
		public virtual new IEnumerator<HolidayStruct> GetEnumerator() 
		{
			// The cast throws InvalidCastException on the first item that is not a HolidayStruct.
			foreach (HolidayStruct data in InnerList)
				yield return data;
		}

		#endregion

		/// <summary>
		/// Base constructor
		/// </summary>
		public HolidayStructCollection(IEmfXML parentObj) : base(parentObj) {}

		/// <summary>
		/// Base constructor
		/// </summary>
		public HolidayStructCollection() : base(null) {}

		/// <summary>
		/// This method is used by the framework to add and attach child objects to a complex list
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		/// <summary>
		/// This method is used by the framework to determine what object type is stored in this list
		/// </summary>
		public override Type _GetArrayType()
		{
			return typeof(HolidayStruct);
		}

		/// <summary>
		/// LastInList fro retrieving the last node in the list.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public HolidayStruct LastInList
		{
			// Count must be at least 1; an empty list gives index -1.
			get { return this[this.Count - 1]; }
		}

		/// <summary>
		/// This method will serialize a calling instance of the object
		/// </summary>
		public virtual string Xml
		{
			get { return EmfXML.EmfXMLSerializer.ToXml(this, this.GetType()); }
		}

		/// <summary>
		/// This method is used to create an instance of a HolidayStructCollection from XML output
		/// </summary>
		public static HolidayStructCollection FromXml(string Xml)
		{
			HolidayStructCollection c = (HolidayStructCollection)EmfXML.EmfXMLSerializer.FromXml(Xml, typeof(HolidayStructCollection));
			//Call the the parent fix method
			c._DeserializeFixParents(null);
			return c;
		}

		/// <summary>
		/// This method is used to create an instance of a HolidayStructCollection from XML output
		/// </summary>
		public static HolidayStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			// The options must be set before _DeserializeFixParents so that step runs with them.
			HolidayStructCollection c = (HolidayStructCollection)EmfXML.EmfXMLSerializer.FromXml(Xml, typeof(HolidayStructCollection));
			//Apply the passed in Filters
			c._AltatecOpts=xmlOptions;			
			
			//Call the the parent fix method
			c._DeserializeFixParents(null);
			return c;
		}
		
		public static HolidayStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static HolidayStructCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}	

	/// <summary>
	/// Typed list of IndividualStruct, built the same way as HolderStructCollection. Only
	/// Add(IndividualStruct) and FromArray apply filters.
	/// </summary>
	[Serializable()]	public class IndividualStructCollection : EmfXmlBaseCollection, IEnumerable<IndividualStruct>, IEmfComplexList
	{

		public virtual IndividualStruct this[int index]
		{
			get
			{
				return (IndividualStruct)List[index];
			}
			set
			{
				List[index] = value;
			}
		}
		
		/// <summary>
		/// This method will return an array of IndividualStruct from a given IndividualStructCollection
		/// </summary>
		public static IndividualStruct[] ToArray(IndividualStructCollection IndividualStructCollection)
		{
			if (IndividualStructCollection == null)
				return null;

			return (IndividualStruct[])IndividualStructCollection.InnerList.ToArray(typeof(IndividualStruct));
		}
		
		/// <summary>
		/// This method will return a IndividualStructCollection from an array of IndividualStruct
		/// </summary>
		public static IndividualStructCollection FromArray(IndividualStruct[] Array)
		{
			// A null array gives an empty collection, never null. Elements pass through
			// Add(IndividualStruct) and its filters.
			IndividualStructCollection c = new IndividualStructCollection();
			if (Array == null)
				return c;
			for (int i = 0; i < Array.GetLength(0); i++)
        		c.Add(Array[i]);	
			return c;
		}

		/// <summary>
		/// This method will add an instance of IndividualStruct to the current IndividualStructCollection
		/// </summary>
		public virtual int Add(IndividualStruct IndividualStruct)
		{
			return AddToListAndApplyFilters(IndividualStruct);
		}

		/// <summary>
		/// Parents the new element to this collection. It is written to List directly, so filters
		/// are not run.
		/// </summary>
		public virtual IndividualStruct Add()
		{
			IndividualStruct i = new IndividualStruct(this);
			List.Add(i);
			return i;
		}

		/// <summary>
		/// This method will add a IndividualStructCollection to the current IndividualStructCollection
		/// </summary>
		public virtual void AddRange(IndividualStructCollection IndividualStructCollection)
		{
			// The argument must not be null. Items are appended without filters.
			foreach (IndividualStruct n in IndividualStructCollection)
				List.Add(n);
		}

		/// <summary>
		/// This method will determine if the current IndividualStructCollection Contains a specific IndividualStruct
		/// </summary>
		public virtual bool Contains(IndividualStruct IndividualStruct)
		{
			return List.Contains(IndividualStruct);
		}

		/// <summary>
		/// This method will remove a specific IndividualStruct from a current IndividualStructCollection
		/// </summary>
		public virtual void Remove(IndividualStruct IndividualStruct)
		{
			List.Remove(IndividualStruct);
		}
		
		/// <summary>
		/// This method will insert a specific IndividualStruct at a given index into a given IndividualStructCollection
		/// </summary>
		public virtual void Insert(int index, IndividualStruct IndividualStruct)
		{
			List.Insert(index, IndividualStruct);
		}
		
		#region IEnumerable Interface
		/// <summary>
		/// This method returns the index of a given IndividualStruct in the current IndividualStructCollection
		/// </summary>
		public virtual int IndexOf(IndividualStruct IndividualStruct)
		{
			return List.IndexOf(IndividualStruct);
		}

		/// <summary>
		/// This method will provide an IEnumerator for a current IndividualStructCollection
		/// </summary>
		public virtual new IEnumerator<IndividualStruct> GetEnumerator() 
		{
			foreach (IndividualStruct data in InnerList)
				yield return data;
		}

		#endregion

		/// <summary>
		/// Base constructor
		/// </summary>
		public IndividualStructCollection(IEmfXML parentObj) : base(parentObj) {}

		/// <summary>
		/// Base constructor
		/// </summary>
		public IndividualStructCollection() : base(null) {}

		/// <summary>
		/// This method is used by the framework to add and attach child objects to a complex list
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		/// <summary>
		/// This method is used by the framework to determine what object type is stored in this list
		/// </summary>
		public override Type _GetArrayType()
		{
			return typeof(IndividualStruct);
		}

		/// <summary>
		/// LastInList fro retrieving the last node in the list.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public IndividualStruct LastInList
		{
			// Count must be at least 1; an empty list gives index -1.
			get { return this[this.Count - 1]; }
		}

		/// <summary>
		/// This method will serialize a calling instance of the object
		/// </summary>
		public virtual string Xml
		{
			get { return EmfXML.EmfXMLSerializer.ToXml(this, this.GetType()); }
		}

		/// <summary>
		/// This method is used to create an instance of a IndividualStructCollection from XML output
		/// </summary>
		public static IndividualStructCollection FromXml(string Xml)
		{
			IndividualStructCollection c = (IndividualStructCollection)EmfXML.EmfXMLSerializer.FromXml(Xml, typeof(IndividualStructCollection));
			//Call the the parent fix method
			c._DeserializeFixParents(null);
			return c;
		}

		/// <summary>
		/// This method is used to create an instance of a IndividualStructCollection from XML output
		/// </summary>
		public static IndividualStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			// The options must be set before _DeserializeFixParents so that step runs with them.
			IndividualStructCollection c = (IndividualStructCollection)EmfXML.EmfXMLSerializer.FromXml(Xml, typeof(IndividualStructCollection));
			//Apply the passed in Filters
			c._AltatecOpts=xmlOptions;			
			
			//Call the the parent fix method
			c._DeserializeFixParents(null);
			return c;
		}
		
		public static IndividualStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static IndividualStructCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}	

	/// <summary>
	/// Typed list of ScheduleStruct, built the same way as HolderStructCollection. Only
	/// Add(ScheduleStruct) and FromArray apply filters.
	/// </summary>
	[Serializable()]	public class ScheduleStructCollection : EmfXmlBaseCollection, IEnumerable<ScheduleStruct>, IEmfComplexList
	{

		public virtual ScheduleStruct this[int index]
		{
			get
			{
				return (ScheduleStruct)List[index];
			}
			set
			{
				List[index] = value;
			}
		}
		
		/// <summary>
		/// This method will return an array of ScheduleStruct from a given ScheduleStructCollection
		/// </summary>
		public static ScheduleStruct[] ToArray(ScheduleStructCollection ScheduleStructCollection)
		{
			if (ScheduleStructCollection == null)
				return null;

			return (ScheduleStruct[])ScheduleStructCollection.InnerList.ToArray(typeof(ScheduleStruct));
		}
		
		/// <summary>
		/// This method will return a ScheduleStructCollection from an array of ScheduleStruct
		/// </summary>
		public static ScheduleStructCollection FromArray(ScheduleStruct[] Array)
		{
			// A null array gives an empty collection, never null. Elements pass through
			// Add(ScheduleStruct) and its filters.
			ScheduleStructCollection c = new ScheduleStructCollection();
			if (Array == null)
				return c;
			for (int i = 0; i < Array.GetLength(0); i++)
        		c.Add(Array[i]);	
			return c;
		}

		/// <summary>
		/// This method will add an instance of ScheduleStruct to the current ScheduleStructCollection
		/// </summary>
		public virtual int Add(ScheduleStruct ScheduleStruct)
		{
			return AddToListAndApplyFilters(ScheduleStruct);
		}

		/// <summary>
		/// Parents the new element to this collection. It is written to List directly, so filters
		/// are not run.
		/// </summary>
		public virtual ScheduleStruct Add()
		{
			ScheduleStruct s = new ScheduleStruct(this);
			List.Add(s);
			return s;
		}

		/// <summary>
		/// This method will add a ScheduleStructCollection to the current ScheduleStructCollection
		/// </summary>
		public virtual void AddRange(ScheduleStructCollection ScheduleStructCollection)
		{
			// The argument must not be null. Items are appended without filters.
			foreach (ScheduleStruct n in ScheduleStructCollection)
				List.Add(n);
		}

		/// <summary>
		/// This method will determine if the current ScheduleStructCollection Contains a specific ScheduleStruct
		/// </summary>
		public virtual bool Contains(ScheduleStruct ScheduleStruct)
		{
			return List.Contains(ScheduleStruct);
		}

		/// <summary>
		/// This method will remove a specific ScheduleStruct from a current ScheduleStructCollection
		/// </summary>
		public virtual void Remove(ScheduleStruct ScheduleStruct)
		{
			List.Remove(ScheduleStruct);
		}
		
		/// <summary>
		/// This method will insert a specific ScheduleStruct at a given index into a given ScheduleStructCollection
		/// </summary>
		public virtual void Insert(int index, ScheduleStruct ScheduleStruct)
		{
			List.Insert(index, ScheduleStruct);
		}
		
		#region IEnumerable Interface
		/// <summary>
		/// This method returns the index of a given ScheduleStruct in the current ScheduleStructCollection
		/// </summary>
		public virtual int IndexOf(ScheduleStruct ScheduleStruct)
		{
			return List.IndexOf(ScheduleStruct);
		}

		/// <summary>
		/// This method will provide an IEnumerator for a current ScheduleStructCollection
		/// </summary>
		public virtual new IEnumerator<ScheduleStruct> GetEnumerator() 
		{
			foreach (ScheduleStruct data in InnerList)
				yield return data;
		}

		#endregion

		/// <summary>
		/// Base constructor
		/// </summary>
		public ScheduleStructCollection(IEmfXML parentObj) : base(parentObj) {}

		/// <summary>
		/// Base constructor
		/// </summary>
		public ScheduleStructCollection() : base(null) {}

		/// <summary>
		/// This method is used by the framework to add and attach child objects to a complex list
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		/// <summary>
		/// This method is used by the framework to determine what object type is stored in this list
		/// </summary>
		public override Type _GetArrayType()
		{
			return typeof(ScheduleStruct);
		}

		/// <summary>
		/// LastInList fro retrieving the last node in the list.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public ScheduleStruct LastInList
		{
			// Count must be at least 1; an empty list gives index -1.
			get { return this[this.Count - 1]; }
		}

		/// <summary>
		/// This method will serialize a calling instance of the object
		/// </summary>
		public virtual string Xml
		{
			get { return EmfXML.EmfXMLSerializer.ToXml(this, this.GetType()); }
		}

		/// <summary>
		/// This method is used to create an instance of a ScheduleStructCollection from XML output
		/// </summary>
		public static ScheduleStructCollection FromXml(string Xml)
		{
			ScheduleStructCollection c = (ScheduleStructCollection)EmfXML.EmfXMLSerializer.FromXml(Xml, typeof(ScheduleStructCollection));
			//Call the the parent fix method
			c._DeserializeFixParents(null);
			return c;
		}

		/// <summary>
		/// This method is used to create an instance of a ScheduleStructCollection from XML output
		/// </summary>
		public static ScheduleStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			// The options must be set before _DeserializeFixParents so that step runs with them.
			ScheduleStructCollection c = (ScheduleStructCollection)EmfXML.EmfXMLSerializer.FromXml(Xml, typeof(ScheduleStructCollection));
			//Apply the passed in Filters
			c._AltatecOpts=xmlOptions;			
			
			//Call the the parent fix method
			c._DeserializeFixParents(null);
			return c;
		}
		
		public static ScheduleStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static ScheduleStructCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}	

	/// <summary>
	/// Typed list of SiteStruct, built the same way as HolderStructCollection. Only Add(SiteStruct)
	/// and FromArray apply filters.
	/// </summary>
	[Serializable()]	public class SiteStructCollection : EmfXmlBaseCollection, IEnumerable<SiteStruct>, IEmfComplexList
	{

		public virtual SiteStruct this[int index]
		{
			get
			{
				return (SiteStruct)List[index];
			}
			set
			{
				List[index] = value;
			}
		}
		
		/// <summary>
		/// This method will return an array of SiteStruct from a given SiteStructCollection
		/// </summary>
		public static SiteStruct[] ToArray(SiteStructCollection SiteStructCollection)
		{
			if (SiteStructCollection == null)
				return null;

			return (SiteStruct[])SiteStructCollection.InnerList.ToArray(typeof(SiteStruct));
		}
		
		/// <summary>
		/// This method will return a SiteStructCollection from an array of SiteStruct
		/// </summary>
		public static SiteStructCollection FromArray(SiteStruct[] Array)
		{
			// A null array gives an empty collection, never null. Elements pass through
			// Add(SiteStruct) and its filters.
			SiteStructCollection c = new SiteStructCollection();
			if (Array == null)
				return c;
			for (int i = 0; i < Array.GetLength(0); i++)
        		c.Add(Array[i]);	
			return c;
		}

		/// <summary>
		/// This method will add an instance of SiteStruct to the current SiteStructCollection
		/// </summary>
		public virtual int Add(SiteStruct SiteStruct)
		{
			return AddToListAndApplyFilters(SiteStruct);
		}

		/// <summary>
		/// Parents the new element to this collection. It is written to List directly, so filters
		/// are not run.
		/// </summary>
		public virtual SiteStruct Add()
		{
			SiteStruct s = new SiteStruct(this);
			List.Add(s);
			return s;
		}

		/// <summary>
		/// This method will add a SiteStructCollection to the current SiteStructCollection
		/// </summary>
		public virtual void AddRange(SiteStructCollection SiteStructCollection)
		{
			// The argument must not be null. Items are appended without filters.
			foreach (SiteStruct n in SiteStructCollection)
				List.Add(n);
		}

		/// <summary>
		/// This method will determine if the current SiteStructCollection Contains a specific SiteStruct
		/// </summary>
		public virtual bool Contains(SiteStruct SiteStruct)
		{
			return List.Contains(SiteStruct);
		}

		/// <summary>
		/// This method will remove a specific SiteStruct from a current SiteStructCollection
		/// </summary>
		public virtual void Remove(SiteStruct SiteStruct)
		{
			List.Remove(SiteStruct);
		}
		
		/// <summary>
		/// This method will insert a specific SiteStruct at a given index into a given SiteStructCollection
		/// </summary>
		public virtual void Insert(int index, SiteStruct SiteStruct)
		{
			List.Insert(index, SiteStruct);
		}
		
		#region IEnumerable Interface
		/// <summary>
		/// This method returns the index of a given SiteStruct in the current SiteStructCollection
		/// </summary>
		public virtual int IndexOf(SiteStruct SiteStruct)
		{
			return List.IndexOf(SiteStruct);
		}

		/// <summary>
		/// This method will provide an IEnumerator for a current SiteStructCollection
		/// </summary>
		public virtual new IEnumerator<SiteStruct> GetEnumerator() 
		{
			foreach (SiteStruct data in InnerList)
				yield return data;
		}

		#endregion

		/// <summary>
		/// Base constructor
		/// </summary>
		public SiteStructCollection(IEmfXML parentObj) : base(parentObj) {}

		/// <summary>
		/// Base constructor
		/// </summary>
		public SiteStructCollection() : base(null) {}

		/// <summary>
		/// This method is used by the framework to add and attach child objects to a complex list
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		/// <summary>
		/// This method is used by the framework to determine what object type is stored in this list
		/// </summary>
		public override Type _GetArrayType()
		{
			return typeof(SiteStruct);
		}

		/// <summary>
		/// LastInList fro retrieving the last node in the list.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public SiteStruct LastInList
		{
			// Count must be at least 1; an empty list gives index -1.
			get { return this[this.Count - 1]; }
		}

		/// <summary>
		/// This method will serialize a calling instance of the object
		/// </summary>
		public virtual string Xml
		{
			get { return EmfXML.EmfXMLSerializer.ToXml(this, this.GetType()); }
		}

		/// <summary>
		/// This method is used to create an instance of a SiteStructCollection from XML output
		/// </summary>
		public static SiteStructCollection FromXml(string Xml)
		{
			SiteStructCollection c = (SiteStructCollection)EmfXML.EmfXMLSerializer.FromXml(Xml, typeof(SiteStructCollection));
			//Call the the parent fix method
			c._DeserializeFixParents(null);
			return c;
		}

		/// <summary>
		/// This method is used to create an instance of a SiteStructCollection from XML output
		/// </summary>
		public static SiteStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			// The options must be set before _DeserializeFixParents so that step runs with them.
			SiteStructCollection c = (SiteStructCollection)EmfXML.EmfXMLSerializer.FromXml(Xml, typeof(SiteStructCollection));
			//Apply the passed in Filters
			c._AltatecOpts=xmlOptions;			
			
			//Call the the parent fix method
			c._DeserializeFixParents(null);
			return c;
		}
		
		public static SiteStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static SiteStructCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}	

	/// <summary>
	/// Typed list of TypeStruct, built the same way as HolderStructCollection. Only Add(TypeStruct)
	/// and FromArray apply filters.
	/// </summary>
	[Serializable()]	public class TypeStructCollection : EmfXmlBaseCollection, IEnumerable<TypeStruct>, IEmfComplexList
	{

		public virtual TypeStruct this[int index]
		{
			get
			{
				return (TypeStruct)List[index];
			}
			set
			{
				List[index] = value;
			}
		}
		
		/// <summary>
		/// This method will return an array of TypeStruct from a given TypeStructCollection
		/// </summary>
		public static TypeStruct[] ToArray(TypeStructCollection TypeStructCollection)
		{
			if (TypeStructCollection == null)
				return null;

			return (TypeStruct[])TypeStructCollection.InnerList.ToArray(typeof(TypeStruct));
		}
		
		/// <summary>
		/// This method will return a TypeStructCollection from an array of TypeStruct
		/// </summary>
		public static TypeStructCollection FromArray(TypeStruct[] Array)
		{
			// A null array gives an empty collection, never null. Elements pass through
			// Add(TypeStruct) and its filters.
			TypeStructCollection c = new TypeStructCollection();
			if (Array == null)
				return c;
			for (int i = 0; i < Array.GetLength(0); i++)
        		c.Add(Array[i]);	
			return c;
		}

		/// <summary>
		/// This method will add an instance of TypeStruct to the current TypeStructCollection
		/// </summary>
		public virtual int Add(TypeStruct TypeStruct)
		{
			return AddToListAndApplyFilters(TypeStruct);
		}

		/// <summary>
		/// Parents the new element to this collection. It is written to List directly, so filters
		/// are not run.
		/// </summary>
		public virtual TypeStruct Add()
		{
			TypeStruct t = new TypeStruct(this);
			List.Add(t);
			return t;
		}

		/// <summary>
		/// This method will add a TypeStructCollection to the current TypeStructCollection
		/// </summary>
		public virtual void AddRange(TypeStructCollection TypeStructCollection)
		{
			// The argument must not be null. Items are appended without filters.
			foreach (TypeStruct n in TypeStructCollection)
				List.Add(n);
		}

		/// <summary>
		/// This method will determine if the current TypeStructCollection Contains a specific TypeStruct
		/// </summary>
		public virtual bool Contains(TypeStruct TypeStruct)
		{
			return List.Contains(TypeStruct);
		}

		/// <summary>
		/// This method will remove a specific TypeStruct from a current TypeStructCollection
		/// </summary>
		public virtual void Remove(TypeStruct TypeStruct)
		{
			List.Remove(TypeStruct);
		}
		
		/// <summary>
		/// This method will insert a specific TypeStruct at a given index into a given TypeStructCollection
		/// </summary>
		public virtual void Insert(int index, TypeStruct TypeStruct)
		{
			List.Insert(index, TypeStruct);
		}
		
		#region IEnumerable Interface
		/// <summary>
		/// This method returns the index of a given TypeStruct in the current TypeStructCollection
		/// </summary>
		public virtual int IndexOf(TypeStruct TypeStruct)
		{
			return List.IndexOf(TypeStruct);
		}

		/// <summary>
		/// This method will provide an IEnumerator for a current TypeStructCollection
		/// </summary>
		public virtual new IEnumerator<TypeStruct> GetEnumerator() 
		{
			foreach (TypeStruct data in InnerList)
				yield return data;
		}

		#endregion

		/// <summary>
		/// Base constructor
		/// </summary>
		public TypeStructCollection(IEmfXML parentObj) : base(parentObj) {}

		/// <summary>
		/// Base constructor
		/// </summary>
		public TypeStructCollection() : base(null) {}

		/// <summary>
		/// This method is used by the framework to add and attach child objects to a complex list
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		/// <summary>
		/// This method is used by the framework to determine what object type is stored in this list
		/// </summary>
		public override Type _GetArrayType()
		{
			return typeof(TypeStruct);
		}

		/// <summary>
		/// LastInList fro retrieving the last node in the list.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public TypeStruct LastInList
		{
			// Count must be at least 1; an empty list gives index -1.
			get { return this[this.Count - 1]; }
		}

		/// <summary>
		/// This method will serialize a calling instance of the object
		/// </summary>
		public virtual string Xml
		{
			get { return EmfXML.EmfXMLSerializer.ToXml(this, this.GetType()); }
		}

		/// <summary>
		/// This method is used to create an instance of a TypeStructCollection from XML output
		/// </summary>
		public static TypeStructCollection FromXml(string Xml)
		{
			TypeStructCollection c = (TypeStructCollection)EmfXML.EmfXMLSerializer.FromXml(Xml, typeof(TypeStructCollection));
			//Call the the parent fix method
			c._DeserializeFixParents(null);
			return c;
		}

		/// <summary>
		/// This method is used to create an instance of a TypeStructCollection from XML output
		/// </summary>
		public static TypeStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			// The options must be set before _DeserializeFixParents so that step runs with them.
			TypeStructCollection c = (TypeStructCollection)EmfXML.EmfXMLSerializer.FromXml(Xml, typeof(TypeStructCollection));
			//Apply the passed in Filters
			c._AltatecOpts=xmlOptions;			
			
			//Call the the parent fix method
			c._DeserializeFixParents(null);
			return c;
		}
		
		public static TypeStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static TypeStructCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}
}
