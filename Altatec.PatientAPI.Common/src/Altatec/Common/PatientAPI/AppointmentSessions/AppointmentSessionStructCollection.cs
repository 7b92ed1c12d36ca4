/*
 * Holds an ordered, typed list of AppointmentSessionStruct items on top of EmfXmlBaseCollection,
 * with conversion to and from plain arrays and XML. Items enter either through Add(item), which
 * goes through AddToListAndApplyFilters, or straight into List via Add(), AddRange and Insert.
 * After XML is read back, _DeserializeFixParents runs on the new collection before it is returned.
 */
namespace Altatec.Common.PatientAPI.AppointmentSessions {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using Altatec.MessageFramework.Xml;
	[System.SerializableAttribute()]
	public class AppointmentSessionStructCollection : EmfXmlBaseCollection, IEnumerable<AppointmentSessionStruct> ,IEmfComplexList {
		public virtual AppointmentSessionStruct this[int index] { 
			get { 
				return ((AppointmentSessionStruct)this.List[index]);
			} 
			set{
				this.List[index] = value;
			} 
		} 

		/// <summary>
		/// A null collection gives null rather than an empty array; otherwise InnerList is copied
		/// into a new typed array.
		/// </summary>
		public static AppointmentSessionStruct[] ToArray( AppointmentSessionStructCollection AppointmentSessionStructCollection ) {
			if ( AppointmentSessionStructCollection == null ) {
				return( null );
			}
			return((AppointmentSessionStruct[])AppointmentSessionStructCollection.InnerList.ToArray(typeof(AppointmentSessionStruct)));
		}

		/// <summary>
		/// Unlike ToArray, a null array yields an empty collection rather than null. Each element
		/// is added through Add(item), so filtering applies to every element.
		/// </summary>
		public static AppointmentSessionStructCollection FromArray( AppointmentSessionStruct[] Array){
			var obj = new AppointmentSessionStructCollection();
			if( Array == null) { 
				return(obj);
			}
			for ( int i = 0; i < Array.GetLength(0); i++){
				obj.Add( (AppointmentSessionStruct)Array[i]);
			}
			return (obj);
		}

		public virtual int Add( AppointmentSessionStruct AppointmentSessionStruct ){
			return  AddToListAndApplyFilters(AppointmentSessionStruct);
		}

		/// <summary>
		/// Builds an empty item with this collection as its parent and appends it directly to List,
		/// not through AddToListAndApplyFilters.
		/// </summary>
		public virtual AppointmentSessionStruct Add(  ){
			var obj = new AppointmentSessionStruct(this);
			this.List.Add(obj);
			return(obj);
		}

		/// <summary>
		/// Items from the other collection go straight into List, so they bypass
		/// AddToListAndApplyFilters; a null argument fails at GetEnumerator.
		/// </summary>
		public virtual void AddRange( AppointmentSessionStructCollection AppointmentSessionStructCollection ){
			var enumerator = AppointmentSessionStructCollection.GetEnumerator();
			while(enumerator.MoveNext()){
				var AppointmentSessionStruct = (AppointmentSessionStruct)enumerator.Current;
				this.List.Add(AppointmentSessionStruct);
			}
		}

		public virtual bool Contains( AppointmentSessionStruct AppointmentSessionStruct ){
			return this.List.Contains(AppointmentSessionStruct);
		}

		public virtual void Remove( AppointmentSessionStruct AppointmentSessionStruct ){
			this.List.Remove(AppointmentSessionStruct);
		}

		public virtual void Insert( int index, AppointmentSessionStruct AppointmentSessionStruct ){
			this.List.Insert(index, AppointmentSessionStruct);
		}

		public virtual int IndexOf( AppointmentSessionStruct AppointmentSessionStruct ){
			return this.List.IndexOf(AppointmentSessionStruct);
		}

			/// <summary>
			/// Hides the base enumerator with a typed one; the foreach casts each InnerList entry,
			/// so an entry of another type throws InvalidCastException.
			/// </summary>
			public virtual new IEnumerator<AppointmentSessionStruct> GetEnumerator() {
				foreach (AppointmentSessionStruct data in this.InnerList)
					yield return data;
				yield break;
			}

		public AppointmentSessionStructCollection( IEmfXML parentObj) : base (parentObj ) {
		}

		public AppointmentSessionStructCollection(  ) : base (null ) {
		}

		/// <summary>
		/// Creates the new child through Add(), so it is already parented and listed when returned.
		/// </summary>
		public IEmfXML AddToComplexList(){
			return (IEmfXML)Add();
		}

		public override Type _GetArrayType(){
			 return typeof( AppointmentSessionStruct );
		}


		/// <summary>
		/// Reads index Count - 1, so with 3 items it returns index 2; it needs a non-empty
		/// collection.
		/// </summary>
		[XmlIgnore]
		public AppointmentSessionStruct LastInList {
			get {
				return (AppointmentSessionStruct)(this[this.Count - 1]);
			}
		}

		public virtual string Xml {
			get {
				return (EmfXMLSerializer.ToXml( this, this.GetType()));
			} 
		}

		public static AppointmentSessionStructCollection FromXml( string Xml ) {
			var obj = (AppointmentSessionStructCollection)EmfXMLSerializer.FromXml( Xml, typeof( AppointmentSessionStructCollection ));
			obj._DeserializeFixParents(null);
			 return(obj);
		}
		/// <summary>
		/// The options are set before _DeserializeFixParents runs, so that pass works with these
		/// options.
		/// </summary>
		public static AppointmentSessionStructCollection FromXml( string Xml, EmfXmlOptions xmlOptions ) {
			var obj = (AppointmentSessionStructCollection)EmfXMLSerializer.FromXml( Xml, typeof( AppointmentSessionStructCollection ));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return(obj);
		}
		public static AppointmentSessionStructCollection FromLegacyXml( string Xml, EmfXmlOptions xmlOptions ) {
			return(null);
		}
		public static AppointmentSessionStructCollection FromLegacyXml( string Xml ) {
			return(null);
		}
	} 
} 
