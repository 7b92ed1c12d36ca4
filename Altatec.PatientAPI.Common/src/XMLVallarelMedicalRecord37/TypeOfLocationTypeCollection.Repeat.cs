/*
 * Stores TypeOfLocationType entries in a typed list, with static converters to and from arrays and
 * XML. Add(item) sends entries through AddToListAndApplyFilters. Add() and AddToComplexList create
 * an entry whose parent is this list. Deserialized lists are finished by
 * _DeserializeFixParents(null), after any options are attached. A generic iterator exposes typed
 * entries over InnerList.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	using System;

	[Serializable]
	public class TypeOfLocationTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<TypeOfLocationType>, System.Collections.IEnumerable, Altatec.MessageFramework.Xml.IEmfComplexList 
	{
		public virtual TypeOfLocationType this[int index]
		{
			get { return (TypeOfLocationType)List[index];}
			set { List[index] = value; }
		}

		public static TypeOfLocationType[] ToArray(TypeOfLocationTypeCollection TypeOfLocationTypeCollection)
		{
			if( TypeOfLocationTypeCollection == null)
				return null;
			// A null collection maps to null. This is not symmetric with FromArray, which turns a
			// null array into an empty collection.
			return (TypeOfLocationType[])TypeOfLocationTypeCollection.InnerList.ToArray(typeof(TypeOfLocationType));
		}

		public static TypeOfLocationTypeCollection FromArray(TypeOfLocationType[] Array)
		{
			TypeOfLocationTypeCollection aCollection = new TypeOfLocationTypeCollection();
			if (Array == null)
				return aCollection;
			// For a 4-element array the loop runs i = 0 to 3 and calls Add(item) four times, in
			// array order.
			for (int i = 0; i < Array.GetLength(0); i++)
			{
				aCollection.Add(Array[i]);
			}
			return aCollection;
		}

		public virtual int Add(TypeOfLocationType TypeOfLocationType) 
		{
			return AddToListAndApplyFilters(TypeOfLocationType);
		}

		public virtual TypeOfLocationType Add() {TypeOfLocationType aTypeOfLocationType = new TypeOfLocationType(this);
			List.Add(aTypeOfLocationType);
			return aTypeOfLocationType; }

		public virtual void AddRange(TypeOfLocationTypeCollection TypeOfLocationTypeCollection) 
		{
			foreach (TypeOfLocationType typeoflocationtype in TypeOfLocationTypeCollection)
				List.Add(typeoflocationtype);
		}

		public virtual bool Contains(TypeOfLocationType TypeOfLocationType) 
		{
			return List.Contains(TypeOfLocationType);
		}

		public virtual void Remove(TypeOfLocationType TypeOfLocationType) 
		{
			List.Remove(TypeOfLocationType);
		}

		public virtual void Insert(int index, TypeOfLocationType TypeOfLocationType) 
		{
			List.Insert(index, TypeOfLocationType);
		}

		public virtual int IndexOf(TypeOfLocationType TypeOfLocationType) 
		{
			return List.IndexOf(TypeOfLocationType);
		}

		public TypeOfLocationTypeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {}
		public TypeOfLocationTypeCollection() : base(null) {}


		public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList()
		{
			// This lets IEmfComplexList callers grow the list without knowing the element type. It
			// returns the result of Add(), a new parented entry seen as IEmfXML.
			return this.Add();
		}

		public override System.Type _GetArrayType() {
			// This names the same element type that ToArray and the indexer cast to.
			return typeof(TypeOfLocationType);
		}

		[System.Xml.Serialization.XmlIgnore]
		public TypeOfLocationType LastInList
		{
			// An empty list makes Count-1 equal -1, so this getter throws rather than returning
			// null.
			get { return this[Count-1]; }

		}

		public virtual string Xml
		{
			get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());}
		}


		public static TypeOfLocationTypeCollection FromXml(string Xml)
		{
			TypeOfLocationTypeCollection aCollection = (TypeOfLocationTypeCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationTypeCollection));
			// The serializer's object result is cast to this collection type, and then links are
			// restored with no parent above it.
			aCollection._DeserializeFixParents(null);
			return aCollection;
		}
		public static TypeOfLocationTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			TypeOfLocationTypeCollection aCollection = (TypeOfLocationTypeCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationTypeCollection));
			// The options are attached before the fix-up call, so they are in place while it runs.
			aCollection._AltatecOpts = xmlOptions;
			aCollection._DeserializeFixParents(null);
			return aCollection;
		}

	public static TypeOfLocationTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
	{
		
				return null;
			
	}
		public static TypeOfLocationTypeCollection FromLegacyXml(string Xml)
	{
		
				return null;
			
	}
		public virtual System.Collections.Generic.IEnumerator<TypeOfLocationType> GetEnumerator() {
				// Each element of InnerList is cast to TypeOfLocationType as it is yielded. An
				// entry of another type would throw InvalidCastException at that step.
				foreach (TypeOfLocationType item in InnerList)
					yield return item;
			}

	}
}
