/*
 * Keeps a list of IdentType entries owned by a parent object; the base collection's List and
 * InnerList hold them as objects, and every typed member casts them back to IdentType. New entries
 * arrive either through Add(item), which calls AddToListAndApplyFilters, or through Add(),
 * AddRange and Insert, which write straight to List. ToArray and FromArray move entries between
 * arrays and the collection, while Xml and FromXml round-trip it through EmfXMLSerializer.
 * LastInList reads index Count-1, which is -1 when the collection is empty.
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
	public class IdentTypeCollection : EmfXmlBaseCollection, IEnumerable<IdentType>, IEmfComplexList
	{	
		
		#region "Indexed Property"

		/// <summary>
		/// Default Index Property
		/// </summary>
		public virtual IdentType this [int index]
		{
			get{ return (IdentType)this.List[index];}
			set	{this.List[index] = value;}
		}
		
		//Convert to Type[]
		/// <summary>
		/// Convert to Type[]
		/// </summary>
		public static IdentType[] ToArray(IdentTypeCollection IdentTypeCollection)
		{
			// Null in gives null out, whereas an empty collection produces an empty array.
			if(IdentTypeCollection == null) return null;
			// The typeof(IdentType) argument sets the array's element type, so the cast to
			// IdentType[] holds.
			return (IdentType[])IdentTypeCollection.InnerList.ToArray(typeof(IdentType));
	}
		
		
		
		//Convert From Type[]
		public static IdentTypeCollection FromArray(IdentType[] Array)
		{
			IdentTypeCollection ret = new IdentTypeCollection();
			// Unlike ToArray, a null array gives an empty collection rather than null, so the
			// result can always be enumerated.
			if(Array == null) return ret;
			
			// Each element goes through Add(item) in array order; an array of two entries yields
			// indexes 0 and 1.
			for(int i=0; i < Array.GetLength(0); i++) ret.Add(Array[i]);
			return ret;
		}
		
	//Add IdentType to collection
		public virtual int Add(IdentType IdentType)
		{
			return AddToListAndApplyFilters(IdentType);
		}

		public virtual IdentType Add()
		{
			// The new entry's constructor receives this collection, and the entry is appended
			// straight to List, bypassing AddToListAndApplyFilters, then returned for the caller
			// to fill in.
			IdentType IdentType = new IdentType(this);
			List.Add(IdentType);
			return IdentType;
		}

		public virtual void AddRange(IdentTypeCollection IdentTypeCollection)
		{
			// Only references are copied, so the source and this collection share the same entry
			// objects afterwards; a null argument throws here.
			var tempEnum = IdentTypeCollection.GetEnumerator();
			while(tempEnum.MoveNext())
			{
				IdentType tempItem = (IdentType)tempEnum.Current;
				List.Add(tempItem);
			}
		}

	
		public virtual bool Contains(IdentType IdentType)
		{
			return List.Contains(IdentType);
		}

		public virtual void Remove(IdentType IdentType)
		{
			List.Remove(IdentType);
		}
		
		// Inserts an element into the collection at the specified index 
		public virtual void Insert(int index,IdentType IdentType)  
		{  
			List.Insert(index, IdentType);  
		} 

		// Returns the index of a element in the collection  
		public virtual int IndexOf(IdentType IdentType)
		{  
			// Searches List by equality and gives -1 when the entry is absent.
			return List.IndexOf(IdentType);  
		} 

		public IdentTypeCollection(IEmfXML parentObj) : base(parentObj)
		{
		}
		
		/// <summary>
		/// The parent stays null; FromArray creates its result through this form.
		/// </summary>
		public IdentTypeCollection() : base(null)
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
			// Goes through Add(), so the returned entry is already in the list and has this
			// collection as its parent.
			return this.Add();
		}
		#endregion


		public override Type _GetArrayType()
		{
		return typeof(IdentType);
		}
		
		//Typed LastInList
		//Cast my LastInList for safety
		/// <summary>
		/// Typed LastInList
		/// </summary>
		[XmlIgnore()]
		public IdentType LastInList { get{ return (IdentType)this[Count-1];}	}



		#region "Serialise"

		/// <summary>
		/// Serializes current EmfXmlBaseCollection object into an XML document
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml
		{
			get{
				// The runtime type from GetType() is passed, so a derived instance is written as
				// that type.
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}

		/// <summary>
		/// Deserializes an XML document into an EmfXmlBaseCollection object
		/// </summary>
		/// <param name="Xml">string containing XML document to deserialize</param>
		/// <returns>EmfXmlBaseCollection</returns>
		public static IdentTypeCollection FromXml(string Xml)
		{
			IdentTypeCollection obj = (IdentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(IdentTypeCollection));
			obj._DeserializeFixParents();
			return obj;
		}

		/// <summary>
		/// Deserializes an XML document into an EmfXmlBaseCollection object
		/// </summary>
		/// <param name="Xml">string containing XML document to deserialize</param>
		/// <param name="xmlOptions">EmfXmlOptions object containing configuration options for instantiation</param>
		/// <returns>EmfXmlBaseCollection</returns>
		public static IdentTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			IdentTypeCollection obj = (IdentTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(IdentTypeCollection));
			// Options must be set before _DeserializeFixParents so that call runs with them in
			// place.
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents();
			return obj;
		}
		#endregion

		#region "Legacy Serialise"
		public static IdentTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static IdentTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}
		#endregion 
	
	
		//Custom enumerator - Required to further cast as the correct type for each item
		/// <summary>
		/// GetEnumerator
		/// </summary>
		public new virtual IEnumerator<IdentType> GetEnumerator()
		{
			// Casting happens per item as the enumeration reaches it, so an item of another type
			// throws only at that point.
			foreach (object _rec in InnerList)
			{
				yield return (IdentType)_rec;
			}
		}
	
	
	}
}
	
#pragma warning restore 1591
