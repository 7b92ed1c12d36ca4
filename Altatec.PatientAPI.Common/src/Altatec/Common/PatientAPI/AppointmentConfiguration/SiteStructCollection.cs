/*
 * Typed list of SiteStruct items that converts to and from XML. Items come in two ways:
 * Add(SiteStruct) goes through the base class's filtering add, while Add() builds a new SiteStruct
 * with this collection as its parent. The static FromArray and ToArray methods convert to and from
 * plain arrays. FromXml deserializes the list, can attach options, and then calls
 * _DeserializeFixParents so the items are linked back to their container.
 */
using System;
using Altatec.MessageFramework.Xml;
using System.Collections.Generic;
#pragma warning disable 1591
namespace Altatec.Common.PatientAPI.AppointmentConfiguration{
	[Serializable]
	public class SiteStructCollection : EmfXmlBaseCollection, IEnumerable<SiteStruct>, IEmfComplexList {
		public virtual SiteStruct this[int index] {
			get { return (SiteStruct)List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// A null collection gives null, not an empty array, while FromArray(null) gives an empty
		/// collection, so a null value does not survive a round trip.
		/// </summary>
		public static SiteStruct [] ToArray(SiteStructCollection SiteStructCollection) { //36
		    if (SiteStructCollection == null) {
		        return null; //37
		    }
		    return (SiteStruct[])SiteStructCollection.InnerList.ToArray(typeof(SiteStruct)); //38
		}

		public static SiteStructCollection FromArray(SiteStruct[] Array) { //41
		    SiteStructCollection NewItem = new SiteStructCollection(); //42
		    if (Array == null) {
		        return NewItem; //43
		    }
		    // Each element goes through Add(SiteStruct), so whatever AddToListAndApplyFilters does
		    // runs once per item, in array order.
		    for (int i=0; i<Array.GetLength(0); i++) {
		        NewItem.Add(Array[i]); //45
		    }
		    return NewItem; //48
		}

		public virtual int Add(SiteStruct SiteStruct){//52
			return AddToListAndApplyFilters(SiteStruct);//53
		}//54

		public virtual SiteStruct Add(){//59
			SiteStruct NewItem = new SiteStruct(this);//60
			List.Add(NewItem);//61
			return NewItem;//62
		}//63

		/// <summary>
		/// Items are appended straight to List, skipping the AddToListAndApplyFilters path that
		/// Add(SiteStruct) uses.
		/// </summary>
		public virtual void AddRange(SiteStructCollection SiteStructCollection){//66
			foreach(SiteStruct S in SiteStructCollection){//67
				List.Add(S);//68
			}//69
		}//70

		public virtual bool Contains(SiteStruct SiteStruct){//73
			return List.Contains(SiteStruct);//74
		}//75

		public virtual void Remove(SiteStruct SiteStruct){//77
			List.Remove(SiteStruct);//78
		}//79

		public virtual void Insert(int index, SiteStruct SiteStruct){//81
			List.Insert(index,SiteStruct);//82
		}//83

		public virtual int IndexOf(SiteStruct SiteStruct){//85
			return List.IndexOf(SiteStruct);//86
		}

		public SiteStructCollection(IEmfXML parentObj):base(parentObj){}//90
		public SiteStructCollection() : base(null) {}//91

		public IEmfXML AddToComplexList(){return Add();}

		public override Type _GetArrayType() {return typeof(SiteStruct);}//96

		/// <summary>
		/// Reads index Count-1, so on an empty collection the indexer is asked for index -1.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public SiteStruct LastInList{get{return this[Count-1];}}

		
		public virtual String Xml {
			get{
				return (EmfXMLSerializer.ToXml(this,GetType()));
			}
		}

		public static SiteStructCollection FromXml(string Xml) {
			SiteStructCollection FromType = (SiteStructCollection)EmfXMLSerializer.FromXml(Xml,typeof(SiteStructCollection));
			FromType._DeserializeFixParents(null);
			return FromType;
		}

		public static SiteStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions) {
			SiteStructCollection FromType = (SiteStructCollection)EmfXMLSerializer.FromXml(Xml,typeof(SiteStructCollection));
			// Options are assigned before _DeserializeFixParents runs, so that call already sees
			// them.
			FromType._AltatecOpts = xmlOptions;
			FromType._DeserializeFixParents(null);
			return FromType;
		}

		public static SiteStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
				return(null);
		}//159

		public static SiteStructCollection FromLegacyXml(string Xml) {
			return(null);
		}//169
	
		public virtual new IEnumerator<SiteStruct> GetEnumerator() {//35
			foreach (SiteStruct o in InnerList) {
				yield return o;
			}
		}
		
	}
}
#pragma warning restore 1591
