/*
 * Stores PersonType items in order on the base collection's list and translates between that list,
 * PersonType arrays and XML text. AddToListAndApplyFilters is called from Add(item), and FromArray
 * calls Add(item) for each element. Add(), AddRange, Insert and the indexer setter reach base.List
 * without it. Add() and AddToComplexList create a blank PersonType whose parent is this
 * collection. Both FromXml overloads call _DeserializeFixParents(null) on the cast result before
 * returning it.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using Altatec.MessageFramework.Xml;
using Altatec.MessageFramework.Xml.Sienna;
using Altatec.Sienna;
using System.Collections.Generic;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	/// <summary>
	/// Holds a collection of Person_Type objects
	/// </summary>
	[Serializable()]
	public class PersonTypeCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<PersonType>, IEmfComplexList
	{
		#region Properties
			
		public virtual new PersonType this[int index] 
		{ 
			get
			{ 
				return (PersonType)base.List[index];
			}
			 
			set
			{  
				// Indexed assignment skips AddToListAndApplyFilters and writes to base.List
				// directly.
				base.List[index] = value;
			}
		
		}

		// Array conversion methods
		public static PersonType[] ToArray(PersonTypeCollection PersonTypeCollection) 
		{
			// Null yields null; otherwise the array is built from InnerList with PersonType as its
			// element type.
			if (PersonTypeCollection == null) return null;
			else return (PersonType[])PersonTypeCollection.InnerList.ToArray(typeof(PersonType));
		}
		public static PersonTypeCollection FromArray(PersonType[] Array) 
		{
			PersonTypeCollection _PersonTypeCollection = new PersonTypeCollection();
			// Unlike ToArray, null input gives an empty collection rather than null.
			if (Array == null) return _PersonTypeCollection;
			for (int i = 0; i < Array.GetLength(0) ; i++) 
			{
			  _PersonTypeCollection.Add(Array[i]);
			}
			return _PersonTypeCollection;
		}

		// Methods
        public virtual int Add (PersonType PersonType)
        {
			return base.AddToListAndApplyFilters(PersonType);
		}
		public new virtual PersonType Add()
		{
			// The parent is this collection; the item is appended without filters and returned to
			// be filled in.
			PersonType PersonType = new PersonType(this);
            base.List.Add(PersonType);
			return PersonType;
		}
        public virtual void AddRange (PersonTypeCollection PersonTypeCollection)
        {
			// Binds to the generic iterator below; a null argument throws NullReferenceException
			// here.
			System.Collections.IEnumerator myEnumerator = PersonTypeCollection.GetEnumerator();
			while (myEnumerator.MoveNext())
            {
				PersonType PersonType = (PersonType) myEnumerator.Current;
                base.List.Add(PersonType);
            } 
		}
        public virtual bool Contains (PersonType PersonType)  
		{ 
			return base.List.Contains(PersonType);
		}
        public virtual void Remove (PersonType PersonType) 
		{
			base.List.Remove(PersonType); 
		} 
        public virtual void Insert (int index, PersonType PersonType)   
		{
			base.List.Insert(index, PersonType); 
		} 
        public virtual int IndexOf (PersonType PersonType)   
		{ 
			return base.List.IndexOf(PersonType);
		}
		#endregion

		#region Constructors
		public PersonTypeCollection (IEmfXML parentObj) : base (parentObj) {}
		public PersonTypeCollection () : this(null) {}
		#endregion

		#region IEmfComplexList implementation
		/// <summary>
        /// Implements the IEmfComplexList interface
		/// </summary>
		/// <returns>Returns an empty new Person_Type to be added to the collection</returns>
		public IEmfXML AddToComplexList()
		{
			// The returned item is already in the list, so callers fill it rather than add it
			// again.
			return Add();
		}	
		#endregion

		#region IEnumerable implementation
        public virtual new System.Collections.Generic.IEnumerator<PersonType> GetEnumerator()
		{
            // Lazy: each stored object is cast to PersonType only when it is reached.
            foreach (PersonType data in InnerList)
            {
                yield return data;
            }
		}
		#endregion

		#region EmfXmlBaseCollection abstract method implementations

		public override Type _GetArrayType ()
		{
			return typeof(PersonType);
		}
		[XmlIgnoreAttribute()]
		public PersonType LastInList
		{
			get
			{
				// An empty collection makes this this[-1]; check Count first.
				return this[base.Count - 1];
			}
		}

		#endregion

		#region SERIALIZATION

		public virtual string Xml
		{
			get
			{
				// GetType() keeps a subclass's runtime type in the XML.
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}

        public static PersonTypeCollection FromXml(string Xml)
        {
			PersonTypeCollection _PersonTypeCollection = (PersonTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(PersonTypeCollection));
            // Passes null, the parent value used by the parameterless constructor.
            _PersonTypeCollection._DeserializeFixParents(null);
            return _PersonTypeCollection;
        }

        // Added for XML support for option-driven (old V37 style) Xml serialization
        // This overload takes the EmfXmlOptions and gets them saved in the base.
        public static PersonTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
			PersonTypeCollection _PersonTypeCollection = (PersonTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(PersonTypeCollection));
			// Set before _DeserializeFixParents so the options exist during that call.
			_PersonTypeCollection._AltatecOpts = xmlOptions;
            _PersonTypeCollection._DeserializeFixParents(null);
			return _PersonTypeCollection;
        }

		public static PersonTypeCollection FromLegacyXml (string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		public static PersonTypeCollection FromLegacyXml (string Xml)
		{
			return null;
		}
		#endregion
	}
}
