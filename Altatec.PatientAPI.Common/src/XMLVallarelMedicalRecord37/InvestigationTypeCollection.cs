/*
 * Holds InvestigationType entries belonging to a parent object, kept as objects in the base
 * collection's List and InnerList and cast back to InvestigationType whenever they are read.
 * Add(item) routes through AddToListAndApplyFilters; Add(), AddRange and Insert instead write to
 * List directly. ToArray and FromArray convert between arrays and the collection, and Xml and
 * FromXml serialize and rebuild it through EmfXMLSerializer, with _DeserializeFixParents run on
 * every rebuilt collection. LastInList reads index Count-1, which is -1 on an empty collection.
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
	public class InvestigationTypeCollection : EmfXmlBaseCollection, IEnumerable<InvestigationType>, IEmfComplexList
	{	
		
		#region "Indexed Property"

		/// <summary>
		/// Default Index Property
		/// </summary>
		public virtual InvestigationType this [int index]
		{
			get{ return (InvestigationType)this.List[index];}
			set	{this.List[index] = value;}
		}
		
		//Convert to Type[]
		/// <summary>
		/// Convert to Type[]
		/// </summary>
		public static InvestigationType[] ToArray(InvestigationTypeCollection InvestigationTypeCollection)
		{
			// A null collection maps to a null array, and an empty collection maps to an empty
			// array.
			if(InvestigationTypeCollection == null) return null;
			// Giving typeof(InvestigationType) makes the array's element type InvestigationType,
			// which the cast to InvestigationType[] depends on.
			return (InvestigationType[])InvestigationTypeCollection.InnerList.ToArray(typeof(InvestigationType));
	}
		
		
		
		//Convert From Type[]
		public static InvestigationTypeCollection FromArray(InvestigationType[] Array)
		{
			InvestigationTypeCollection ret = new InvestigationTypeCollection();
			// Null input gives an empty collection, not null, so this is not the exact inverse of
			// ToArray.
			if(Array == null) return ret;
			
			// Entries are added in array order through Add(item), so a four-entry array fills
			// indexes 0 to 3; GetLength(0) is the length of this single dimension.
			for(int i=0; i < Array.GetLength(0); i++) ret.Add(Array[i]);
			return ret;
		}
		
	//Add InvestigationType to collection
		public virtual int Add(InvestigationType InvestigationType)
		{
			return AddToListAndApplyFilters(InvestigationType);
		}

		public virtual InvestigationType Add()
		{
			// Builds an empty entry whose constructor is handed this collection, then appends it
			// without AddToListAndApplyFilters and returns it so the caller can fill it in.
			InvestigationType InvestigationType = new InvestigationType(this);
			List.Add(InvestigationType);
			return InvestigationType;
		}

		public virtual void AddRange(InvestigationTypeCollection InvestigationTypeCollection)
		{
			// Entries are shared by reference, so a change through either collection is seen
			// through the other; a null argument throws on this call.
			var tempEnum = InvestigationTypeCollection.GetEnumerator();
			while(tempEnum.MoveNext())
			{
				InvestigationType tempItem = (InvestigationType)tempEnum.Current;
				List.Add(tempItem);
			}
		}

	
		public virtual bool Contains(InvestigationType InvestigationType)
		{
			// Compares by equality over List, so it finds the same object or any entry equal to
			// it.
			return List.Contains(InvestigationType);
		}

		public virtual void Remove(InvestigationType InvestigationType)
		{
			List.Remove(InvestigationType);
		}
		
		// Inserts an element into the collection at the specified index 
		public virtual void Insert(int index,InvestigationType InvestigationType)  
		{  
			// The index may be anything from 0 to Count; Count places the entry at the end.
			List.Insert(index, InvestigationType);  
		} 

		// Returns the index of a element in the collection  
		public virtual int IndexOf(InvestigationType InvestigationType)
		{  
			return List.IndexOf(InvestigationType);  
		} 

		public InvestigationTypeCollection(IEmfXML parentObj) : base(parentObj)
		{
		}
		
		/// <summary>
		/// Sets no parent; FromArray relies on this form to build its result.
		/// </summary>
		public InvestigationTypeCollection() : base(null)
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
			// Routes through Add(), so the entry is in the list and tied to this collection before
			// it is returned.
			return this.Add();
		}
		#endregion


		public override Type _GetArrayType()
		{
		// Reports to the base collection the element type this list holds.
		return typeof(InvestigationType);
		}
		
		//Typed LastInList
		//Cast my LastInList for safety
		/// <summary>
		/// Typed LastInList
		/// </summary>
		[XmlIgnore()]
		public InvestigationType LastInList { get{ return (InvestigationType)this[Count-1];}	}



		#region "Serialise"

		/// <summary>
		/// Serializes current EmfXmlBaseCollection object into an XML document
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml
		{
			get{
				// GetType() is used so a derived instance serializes as its actual runtime type.
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}

		/// <summary>
		/// Deserializes an XML document into an EmfXmlBaseCollection object
		/// </summary>
		/// <param name="Xml">string containing XML document to deserialize</param>
		/// <returns>EmfXmlBaseCollection</returns>
		public static InvestigationTypeCollection FromXml(string Xml)
		{
			InvestigationTypeCollection obj = (InvestigationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeCollection));
			obj._DeserializeFixParents();
			return obj;
		}

		/// <summary>
		/// Deserializes an XML document into an EmfXmlBaseCollection object
		/// </summary>
		/// <param name="Xml">string containing XML document to deserialize</param>
		/// <param name="xmlOptions">EmfXmlOptions object containing configuration options for instantiation</param>
		/// <returns>EmfXmlBaseCollection</returns>
		public static InvestigationTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			InvestigationTypeCollection obj = (InvestigationTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(InvestigationTypeCollection));
			// Options are assigned first so they are already present when _DeserializeFixParents
			// runs.
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents();
			return obj;
		}
		#endregion

		#region "Legacy Serialise"
		public static InvestigationTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static InvestigationTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}
		#endregion 
	
	
		//Custom enumerator - Required to further cast as the correct type for each item
		/// <summary>
		/// GetEnumerator
		/// </summary>
		public new virtual IEnumerator<InvestigationType> GetEnumerator()
		{
			// Lazy iteration over InnerList casts each item only when reached, so an item of
			// another type throws at that point.
			foreach (object _rec in InnerList)
			{
				yield return (InvestigationType)_rec;
			}
		}
	
	
	}
}
	
#pragma warning restore 1591
