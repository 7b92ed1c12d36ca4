/*
 * Keeps a list of EventType entries owned by a parent object, storing them as plain objects in the
 * base collection's List and InnerList and casting them back to EventType on every read. Add(item)
 * goes through AddToListAndApplyFilters, while Add(), AddRange and Insert write to List directly.
 * ToArray and FromArray convert to and from arrays, and Xml and FromXml pass the whole collection
 * through EmfXMLSerializer. LastInList reads index Count-1, which is -1 on an empty collection.
 */
#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using System.Collections;
	using Altatec.MessageFramework.Xml;

	using Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37;



	[System.Serializable()]
	public class EventTypeCollection : EmfXmlBaseCollection, IEnumerable<EventType>, IEmfComplexList
	{	
		
		#region "Indexed Property"

		/// <summary>
		/// Default Index Property
		/// </summary>
		public virtual EventType this [int index]
		{
			get{ return (EventType)this.List[index];}
			set	{this.List[index] = value;}
		}
		
		//Convert to Type[]
		/// <summary>
		/// Convert to Type[]
		/// </summary>
		public static EventType[] ToArray(EventTypeCollection EventTypeCollection)
		{
			// A null collection gives a null array and an empty one gives an empty array;
			// FromArray does not mirror the null case.
			if(EventTypeCollection == null) return null;
			// Passing typeof(EventType) gives the new array the element type EventType, which is
			// what allows the cast to EventType[].
			return (EventType[])EventTypeCollection.InnerList.ToArray(typeof(EventType));
	}
		
		
		
		//Convert From Type[]
		public static EventTypeCollection FromArray(EventType[] Array)
		{
			EventTypeCollection ret = new EventTypeCollection();
			if(Array == null) return ret;
			
			// Entries keep their array order and each passes through Add(item), so a three-entry
			// array ends up at indexes 0, 1 and 2; GetLength(0) is simply the length of this
			// one-dimensional array.
			for(int i=0; i < Array.GetLength(0); i++) ret.Add(Array[i]);
			return ret;
		}
		
	//Add EventType to collection
		public virtual int Add(EventType EventType)
		{
			return AddToListAndApplyFilters(EventType);
		}

		/// <summary>
		/// Creates a blank entry whose constructor receives this collection, appends it and returns
		/// it for the caller to fill in, without going through AddToListAndApplyFilters.
		/// </summary>
		public virtual EventType Add()
		{
			EventType EventType = new EventType(this);
			List.Add(EventType);
			return EventType;
		}

		public virtual void AddRange(EventTypeCollection EventTypeCollection)
		{
			// Copies references, so both collections then share the same entry objects; a null
			// argument throws as soon as GetEnumerator is called on it.
			var tempEnum = EventTypeCollection.GetEnumerator();
			while(tempEnum.MoveNext())
			{
				EventType tempItem = (EventType)tempEnum.Current;
				List.Add(tempItem);
			}
		}

	
		public virtual bool Contains(EventType EventType)
		{
			return List.Contains(EventType);
		}

		public virtual void Remove(EventType EventType)
		{
			List.Remove(EventType);
		}
		
		// Inserts an element into the collection at the specified index 
		public virtual void Insert(int index,EventType EventType)  
		{  
			// Valid indexes run from 0 to Count, and Count appends at the end.
			List.Insert(index, EventType);  
		} 

		// Returns the index of a element in the collection  
		public virtual int IndexOf(EventType EventType)
		{  
			return List.IndexOf(EventType);  
		} 

		public EventTypeCollection(IEmfXML parentObj) : base(parentObj)
		{
		}
		
		public EventTypeCollection() : base(null)
		{
		}

		#endregion

		#region "IEmfComplexList Implementation"

		/// <summary>
		/// (IEmfComplexList Method) - Alternative method of Adding an item to a collection 
		/// You can cast it afterwards as the type you want
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			// Delegates to Add(), so the entry is already appended and tied to this collection
			// when it is returned.
			return this.Add();
		}
		#endregion


		public override Type _GetArrayType()
		{
		return typeof(EventType);
		}
		
		//Typed LastInList
		//Cast my LastInList for safety
		/// <summary>
		/// Typed LastInList
		/// </summary>
		[XmlIgnore()]
		public EventType LastInList { get{ return (EventType)this[Count-1];}	}



		#region "Serialise"

		/// <summary>
		/// Serializes current EmfXmlBaseCollection object into an XML document
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml
		{
			get{
				// Using GetType() rather than the declared class means a derived instance is
				// written as its own runtime type.
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}

		/// <summary>
		/// Deserializes an XML document into an EmfXmlBaseCollection object
		/// </summary>
		/// <param name="Xml">string containing XML document to deserialize</param>
		/// <returns>EmfXmlBaseCollection</returns>
		public static EventTypeCollection FromXml(string Xml)
		{
			EventTypeCollection obj = (EventTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(EventTypeCollection));
			obj._DeserializeFixParents();
			return obj;
		}

		/// <summary>
		/// Deserializes an XML document into an EmfXmlBaseCollection object
		/// </summary>
		/// <param name="Xml">string containing XML document to deserialize</param>
		/// <param name="xmlOptions">EmfXmlOptions object containing configuration options for instantiation</param>
		/// <returns>EmfXmlBaseCollection</returns>
		public static EventTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			EventTypeCollection obj = (EventTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(EventTypeCollection));
			// The options are stored before _DeserializeFixParents runs, so that call already sees
			// them.
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents();
			return obj;
		}
		#endregion

		#region "Legacy Serialise"
		public static EventTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static EventTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}
		#endregion 
	
	
		//Custom enumerator - Required to further cast as the correct type for each item
		/// <summary>
		/// GetEnumerator
		/// </summary>
		public new virtual IEnumerator<EventType> GetEnumerator()
		{
			// Runs lazily over InnerList and casts each item only when it is reached, so an item
			// of another type throws at that point rather than up front.
			foreach (object _rec in InnerList)
			{
				yield return (EventType)_rec;
			}
		}
	
	
	}
}
	
#pragma warning restore 1591
