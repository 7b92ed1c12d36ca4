/*
 * Typed list of TypeStruct items that converts to and from XML. Add(TypeStruct) passes an item
 * through the base class's filtering add, while Add() creates a new TypeStruct whose parent is
 * this collection and returns it so the caller can fill it in. FromArray and ToArray bridge to
 * plain arrays. FromXml deserializes the list, can attach options, and then calls
 * _DeserializeFixParents so the items are linked back to their container.
 */
using System;
using Altatec.MessageFramework.Xml;
using System.Collections.Generic;
#pragma warning disable 1591
namespace Altatec.Common.PatientAPI.AppointmentConfiguration{
	[Serializable]
	public class TypeStructCollection : EmfXmlBaseCollection, IEnumerable<TypeStruct>, IEmfComplexList {
		public virtual TypeStruct this[int index] {
			get { return (TypeStruct)List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// A null collection gives null, not an empty array, whereas FromArray(null) gives an empty
		/// collection, so null becomes empty after a round trip.
		/// </summary>
		public static TypeStruct [] ToArray(TypeStructCollection TypeStructCollection) { //36
		    if (TypeStructCollection == null) {
		        return null; //37
		    }
		    return (TypeStruct[])TypeStructCollection.InnerList.ToArray(typeof(TypeStruct)); //38
		}

		public static TypeStructCollection FromArray(TypeStruct[] Array) { //41
		    TypeStructCollection NewItem = new TypeStructCollection(); //42
		    if (Array == null) {
		        return NewItem; //43
		    }
		    // Each element is added through Add(TypeStruct), so whatever AddToListAndApplyFilters
		    // does runs once per item, in array order.
		    for (int i=0; i<Array.GetLength(0); i++) {
		        NewItem.Add(Array[i]); //45
		    }
		    return NewItem; //48
		}

		public virtual int Add(TypeStruct TypeStruct){//52
			return AddToListAndApplyFilters(TypeStruct);//53
		}//54

		public virtual TypeStruct Add(){//59
			TypeStruct NewItem = new TypeStruct(this);//60
			List.Add(NewItem);//61
			return NewItem;//62
		}//63

		/// <summary>
		/// Items go straight into List, skipping the AddToListAndApplyFilters path that
		/// Add(TypeStruct) takes.
		/// </summary>
		public virtual void AddRange(TypeStructCollection TypeStructCollection){//66
			foreach(TypeStruct S in TypeStructCollection){//67
				List.Add(S);//68
			}//69
		}//70

		public virtual bool Contains(TypeStruct TypeStruct){//73
			return List.Contains(TypeStruct);//74
		}//75

		public virtual void Remove(TypeStruct TypeStruct){//77
			List.Remove(TypeStruct);//78
		}//79

		public virtual void Insert(int index, TypeStruct TypeStruct){//81
			List.Insert(index,TypeStruct);//82
		}//83

		public virtual int IndexOf(TypeStruct TypeStruct){//85
			return List.IndexOf(TypeStruct);//86
		}

		public TypeStructCollection(IEmfXML parentObj):base(parentObj){}//90
		public TypeStructCollection() : base(null) {}//91

		public IEmfXML AddToComplexList(){return Add();}

		public override Type _GetArrayType() {return typeof(TypeStruct);}//96

		/// <summary>
		/// Reads index Count-1, so on an empty collection the indexer is asked for index -1.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public TypeStruct LastInList{get{return this[Count-1];}}

		
		public virtual String Xml {
			get{
				return (EmfXMLSerializer.ToXml(this,GetType()));
			}
		}

		public static TypeStructCollection FromXml(string Xml) {
			TypeStructCollection FromType = (TypeStructCollection)EmfXMLSerializer.FromXml(Xml,typeof(TypeStructCollection));
			FromType._DeserializeFixParents(null);
			return FromType;
		}

		public static TypeStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions) {
			TypeStructCollection FromType = (TypeStructCollection)EmfXMLSerializer.FromXml(Xml,typeof(TypeStructCollection));
			// Options are set before _DeserializeFixParents so that call already sees them.
			FromType._AltatecOpts = xmlOptions;
			FromType._DeserializeFixParents(null);
			return FromType;
		}

		public static TypeStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
				return(null);
		}//159

		public static TypeStructCollection FromLegacyXml(string Xml) {
			return(null);
		}//169
	
		public virtual new IEnumerator<TypeStruct> GetEnumerator() {//35
			foreach (TypeStruct o in InnerList) {
				yield return o;
			}
		}
		
	}
}
#pragma warning restore 1591
