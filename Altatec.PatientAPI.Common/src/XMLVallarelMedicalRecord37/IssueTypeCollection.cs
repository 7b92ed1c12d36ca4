/*
 * Manages IssueType entries owned by a parent object, storing them as objects in the base
 * collection's List and InnerList and casting them to IssueType when handed out. Entries enter
 * through Add(item), which uses AddToListAndApplyFilters, or through Add(), AddRange and Insert,
 * which go directly to List. ToArray and FromArray bridge to arrays, and Xml and FromXml pass the
 * collection through EmfXMLSerializer in both directions. LastInList reads index Count-1, which
 * becomes -1 when nothing has been added.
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
	public class IssueTypeCollection : EmfXmlBaseCollection, IEnumerable<IssueType>, IEmfComplexList
	{	
		
		#region "Indexed Property"

		/// <summary>
		/// Default Index Property
		/// </summary>
		public virtual IssueType this [int index]
		{
			get{ return (IssueType)this.List[index];}
			set	{this.List[index] = value;}
		}
		
		//Convert to Type[]
		/// <summary>
		/// Convert to Type[]
		/// </summary>
		public static IssueType[] ToArray(IssueTypeCollection IssueTypeCollection)
		{
			// Null gives null, while an empty collection gives an array of length 0.
			if(IssueTypeCollection == null) return null;
			// The typeof(IssueType) argument produces an IssueType-typed array, which is what lets
			// the cast succeed.
			return (IssueType[])IssueTypeCollection.InnerList.ToArray(typeof(IssueType));
	}
		
		
		
		//Convert From Type[]
		public static IssueTypeCollection FromArray(IssueType[] Array)
		{
			IssueTypeCollection ret = new IssueTypeCollection();
			// A null array gives an empty collection instead of null, unlike ToArray.
			if(Array == null) return ret;
			
			// Array order is kept and every element passes through Add(item), so an array of three
			// becomes indexes 0, 1 and 2.
			for(int i=0; i < Array.GetLength(0); i++) ret.Add(Array[i]);
			return ret;
		}
		
	//Add IssueType to collection
		public virtual int Add(IssueType IssueType)
		{
			return AddToListAndApplyFilters(IssueType);
		}

		public virtual IssueType Add()
		{
			// The entry's constructor is given this collection; it is appended straight to List,
			// skipping AddToListAndApplyFilters, and returned empty for the caller to fill.
			IssueType IssueType = new IssueType(this);
			List.Add(IssueType);
			return IssueType;
		}

		public virtual void AddRange(IssueTypeCollection IssueTypeCollection)
		{
			// References are copied, not entries, so both collections share the same objects;
			// passing null throws here.
			var tempEnum = IssueTypeCollection.GetEnumerator();
			while(tempEnum.MoveNext())
			{
				IssueType tempItem = (IssueType)tempEnum.Current;
				List.Add(tempItem);
			}
		}

	
		public virtual bool Contains(IssueType IssueType)
		{
			return List.Contains(IssueType);
		}

		public virtual void Remove(IssueType IssueType)
		{
			List.Remove(IssueType);
		}
		
		// Inserts an element into the collection at the specified index 
		public virtual void Insert(int index,IssueType IssueType)  
		{  
			// Accepts indexes 0 through Count, with Count appending at the end.
			List.Insert(index, IssueType);  
		} 

		// Returns the index of a element in the collection  
		public virtual int IndexOf(IssueType IssueType)
		{  
			// Gives -1 when the entry is not in List.
			return List.IndexOf(IssueType);  
		} 

		public IssueTypeCollection(IEmfXML parentObj) : base(parentObj)
		{
		}
		
		/// <summary>
		/// Leaves the parent null; FromArray builds its result this way.
		/// </summary>
		public IssueTypeCollection() : base(null)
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
			// Delegates to Add(), so the entry is already appended and parented to this
			// collection.
			return this.Add();
		}
		#endregion


		public override Type _GetArrayType()
		{
		return typeof(IssueType);
		}
		
		//Typed LastInList
		//Cast my LastInList for safety
		/// <summary>
		/// Typed LastInList
		/// </summary>
		[XmlIgnore()]
		public IssueType LastInList { get{ return (IssueType)this[Count-1];}	}



		#region "Serialise"

		/// <summary>
		/// Serializes current EmfXmlBaseCollection object into an XML document
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml
		{
			get{
				// GetType() makes a derived instance serialize as its own runtime type.
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}

		/// <summary>
		/// Deserializes an XML document into an EmfXmlBaseCollection object
		/// </summary>
		/// <param name="Xml">string containing XML document to deserialize</param>
		/// <returns>EmfXmlBaseCollection</returns>
		public static IssueTypeCollection FromXml(string Xml)
		{
			IssueTypeCollection obj = (IssueTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(IssueTypeCollection));
			obj._DeserializeFixParents();
			return obj;
		}

		/// <summary>
		/// Deserializes an XML document into an EmfXmlBaseCollection object
		/// </summary>
		/// <param name="Xml">string containing XML document to deserialize</param>
		/// <param name="xmlOptions">EmfXmlOptions object containing configuration options for instantiation</param>
		/// <returns>EmfXmlBaseCollection</returns>
		public static IssueTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			IssueTypeCollection obj = (IssueTypeCollection)EmfXMLSerializer.FromXml(Xml,typeof(IssueTypeCollection));
			// Setting the options before _DeserializeFixParents means that call runs with them
			// already set.
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents();
			return obj;
		}
		#endregion

		#region "Legacy Serialise"
		public static IssueTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static IssueTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}
		#endregion 
	
	
		//Custom enumerator - Required to further cast as the correct type for each item
		/// <summary>
		/// GetEnumerator
		/// </summary>
		public new virtual IEnumerator<IssueType> GetEnumerator()
		{
			// Each item is cast only when the enumeration reaches it, so an item of another type
			// throws at that point.
			foreach (object _rec in InnerList)
			{
				yield return (IssueType)_rec;
			}
		}
	
	
	}
}
	
#pragma warning restore 1591
