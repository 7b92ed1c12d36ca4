/*
 * Stores LinkType entries for a parent object in the base collection's List and InnerList as
 * objects, casting them back to LinkType on each typed read. Add(item) passes through
 * AddToListAndApplyFilters, whereas Add(), AddRange and Insert write to List directly. ToArray and
 * FromArray turn the collection into an array and back, and Xml and FromXml run it through
 * EmfXMLSerializer, calling _DeserializeFixParents on every collection read back. LastInList reads
 * index Count-1, which is -1 on an empty collection.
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
	public class LinkTypeCollection : EmfXmlBaseCollection, IEnumerable<LinkType>, IEmfComplexList
	{	
		
		#region "Indexed Property"

		/// <summary>
		/// Default Index Property
		/// </summary>
		public virtual LinkType this [int index]
		{
			get{ return (LinkType)this.List[index];}
			set	{this.List[index] = value;}
		}
		
		//Convert to Type[]
		/// <summary>
		/// Convert to Type[]
		/// </summary>
		public static LinkType[] ToArray(LinkTypeCollection LinkTypeCollection)
		{
			// A null collection returns null, and an empty one returns an empty array.
			if(LinkTypeCollection == null) return null;
			// Passing typeof(LinkType) makes the result a LinkType array, so the cast to
			// LinkType[] holds.
			return (LinkType[])LinkTypeCollection.InnerList.ToArray(typeof(LinkType));
	}
		
		
		
		//Convert From Type[]
		public static LinkTypeCollection FromArray(LinkType[] Array)
		{
			LinkTypeCollection ret = new LinkTypeCollection();
			// Null becomes an empty collection, so callers of FromArray never receive null.
			if(Array == null) return ret;
			
			// Elements keep their order and each goes through Add(item); a two-entry array fills
			// indexes 0 and 1.
			for(int i=0; i < Array.GetLength(0); i++) ret.Add(Array[i]);
			return ret;
		}
		
	//Add LinkType to collection
		public virtual int Add(LinkType LinkType)
		{
			return AddToListAndApplyFilters(LinkType);
		}

		public virtual LinkType Add()
		{
			// The constructor receives this collection; the blank entry is appended directly to
			// List without AddToListAndApplyFilters and returned for filling in.
			LinkType LinkType = new LinkType(this);
			List.Add(LinkType);
			return LinkType;
		}

		public virtual void AddRange(LinkTypeCollection LinkTypeCollection)
		{
			// Only references are copied, leaving both collections sharing the same entries; a
			// null argument throws on this call.
			var tempEnum = LinkTypeCollection.GetEnumerator();
			while(tempEnum.MoveNext())
			{
				LinkType tempItem = (LinkType)tempEnum.Current;
				List.Add(tempItem);
			}
		}

	
		public virtual bool Contains(LinkType LinkType)
		{
			// Tests equality against the entries in List.
			return List.Contains(LinkType);
		}

		public virtual void Remove(LinkType LinkType)
		{
			List.Remove(LinkType);
		}
		
		// Inserts an element into the collection at the specified index 
		public virtual void Insert(int index,LinkType LinkType)  
		{  
			// The index may be 0 to Count; Count adds at the end.
			List.Insert(index, LinkType);  
		} 

		// Returns the index of a element in the collection  
		public virtual int IndexOf(LinkType LinkType)
		{  
			return List.IndexOf(LinkType);  
		} 

		public LinkTypeCollection(IEmfXML parentObj) : base(parentObj)
		{
		}
		
		/// <summary>
		/// No parent is set; FromArray creates its result through this constructor.
		/// </summary>
		public LinkTypeCollection() : base(null)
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
			// Uses Add(), so the entry is in the list and tied to this collection when returned.
			return this.Add();
		}
		#endregion


		public override Type _GetArrayType()
		{
		return typeof(LinkType);
		}
		
		//Typed LastInList
		//Cast my LastInList for safety
		/// <summary>
		/// Typed LastInList
		/// </summary>
		[XmlIgnore()]
		public LinkType LastInList { get{ return (LinkType)this[Count-1];}	}



		#region "Serialise"

		/// <summary>
		/// Serializes current EmfXmlBaseCollection object into an XML document
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml
		{
			get{
				// GetType() lets a derived instance serialize as its runtime type.
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}

		/// <summary>
		/// Deserializes an XML document into an EmfXmlBaseCollection object
		/// </summary>
		/// <param name="Xml">string containing XML document to deserialize</param>
		/// <returns>EmfXmlBaseCollection</returns>
		public static LinkTypeCollection FromXml(string Xml)
		{
			LinkTypeCollection obj = (LinkTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(LinkTypeCollection));
			obj._DeserializeFixParents();
			return obj;
		}

		/// <summary>
		/// Deserializes an XML document into an EmfXmlBaseCollection object
		/// </summary>
		/// <param name="Xml">string containing XML document to deserialize</param>
		/// <param name="xmlOptions">EmfXmlOptions object containing configuration options for instantiation</param>
		/// <returns>EmfXmlBaseCollection</returns>
		public static LinkTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			LinkTypeCollection obj = (LinkTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(LinkTypeCollection));
			// Options go in before _DeserializeFixParents, so that call already has them.
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents();
			return obj;
		}
		#endregion

		#region "Legacy Serialise"
		public static LinkTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static LinkTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}
		#endregion 
	
	
		//Custom enumerator - Required to further cast as the correct type for each item
		/// <summary>
		/// GetEnumerator
		/// </summary>
		public new virtual IEnumerator<LinkType> GetEnumerator()
		{
			// Items are cast one at a time as reached, so one of another type throws only at that
			// point.
			foreach (object _rec in InnerList)
			{
				yield return (LinkType)_rec;
			}
		}
	
	
	}
}
	
#pragma warning restore 1591
