namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	using System;
	using Altatec.MessageFramework.Xml;
	using System.Collections;
	
	/// <summary>EmfXmlCollection: Enumerable collection mapping to Collection mapping to ReferralType</summary>
	[Serializable()] public class ReferralTypeCollection: EmfXmlBaseCollection, IEmfComplexList {
		/// <summary> Index in to collection</summary>
		public virtual ReferralType this[int index] {
			get {	return (ReferralType)this.List[index]; 	}
			// The setter writes straight into List, so the filters used by
			// Add(RegistrationHistoryType) are not applied to a replaced item.
			set { 	List[index] = value;	}
		}
		/// <summary> Cast a EmfXmlBaseCollection to a strongly typed array of ReferralType</summary>
		public static ReferralType[] ToArray(ReferralTypeCollection ReferralTypeCollection) {
			// A null collection gives back null, while FromArray turns a null array into an empty
			// collection, so the two are not exact inverses on null.
			if (ReferralTypeCollection == null) return null;
			// Copies into a new ReferralType array; an empty collection yields a zero-length
			// array.
			return (ReferralType[])ReferralTypeCollection.InnerList.ToArray(typeof(ReferralType));
		}
		/// <summary> Cast an Array of ReferralType into a strongly typed ReferralTypeCollection</summary>
		public static ReferralTypeCollection FromArray(ReferralType[] Array) {
			ReferralTypeCollection RetCollection = new ReferralTypeCollection();
			if (Array == null) return RetCollection;
			// Each element goes through Add, so every item passes the same filters as a single Add
			// call.
			for (int i = 0; i < Array.GetLength(0); i++) {
				RetCollection.Add(Array[i]);
			}
			return RetCollection;
		}

		/// <summary> Add a ReferralType object to the collection.</summary>
		public virtual int Add(ReferralType ReferralType) {
			return base.AddToListAndApplyFilters(ReferralType);
		}

		/// <summary> Create and Add a new ReferralType object to the collection. </summary>
		public virtual ReferralType Add() {
			// The new item is built with this collection as its parent and goes straight into
			// List, without the filters Add(ReferralType) applies.
			ReferralType RetObj = new ReferralType(this);
			this.List.Add(RetObj);
			return RetObj;
		}

		/// <summary> Append another collection of ReferralType objects to this one. </summary>
		public virtual void AddRange(ReferralTypeCollection ReferralTypeCollection) {
			// Items go straight into List and skip the filters. Passing this same collection
			// throws once the first item is added, since the list changes under its own
			// enumerator; a null argument throws NullReferenceException.
			IEnumerator enumerator = ReferralTypeCollection.GetEnumerator();
			while (enumerator.MoveNext()) {
				ReferralType item = (ReferralType)enumerator.Current;
				this.List.Add(item);
			}
		}

		/// <summary>Returns whether this object exists in the collection</summary>
		public virtual bool Contains(ReferralType ReferralType) {
			return this.List.Contains(ReferralType);
		}

		/// <summary>Removes an object from the collection.</summary>
		public virtual void Remove(ReferralType ReferralType) {
			this.List.Remove(ReferralType);
		}

		/// <summary>Inserts an object at the specified location in the collection.</summary>
		public virtual void Insert(int index, ReferralType ReferralType) {
			this.List.Insert(index, ReferralType);
		}

		/// <summary>Gets the location in the collection of the object passed in.</summary>
		public virtual int IndexOf(ReferralType ReferralType) {
			return this.List.IndexOf(ReferralType);
		}

		/// <summary>Returns a strongly typed enumerator over the collection</summary>
		public virtual Enumerator GetEnumerator() {
			return new Enumerator(this);
		}
		///<summary>standard constructor, setting the optional parentObj param</summary>
		public ReferralTypeCollection(IEmfXML parentObj) : base((object)parentObj) {
		}

		///<summary>standard constructor</summary>
		public ReferralTypeCollection() : base((object)null) {
		}
		
		///<summary>Automatically add a new item to the appropriate EmfComplexList.</summary>
		public IEmfXML AddToComplexList () {
			return this.Add();
		}

		///<summary>Helper function to determine the allowed item type.</summary>
		public override Type _GetArrayType() {
			return typeof(ReferralType);
		}

		///<summary> return the object as an xml string.</summary>
		public virtual string Xml {
			get { 
				// GetType() rather than typeof keeps a derived collection serializing as its own
				// type.
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		///<summary> create an object from an xml string</summary>
		public static ReferralTypeCollection FromXml(string Xml) {
			ReferralTypeCollection _tmp = (ReferralTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(ReferralTypeCollection));
			// The parent pass runs only after deserialization, with null as the parent because
			// this collection stands alone.
			_tmp._DeserializeFixParents(null);
			return _tmp;
		}
		///<summary> create an object from an xml string with options specified </summary>
		public static ReferralTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions){
			ReferralTypeCollection _tmp = (ReferralTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(ReferralTypeCollection));
			// Options are stored before the parent pass, so they are already in place while it
			// runs.
			_tmp._AltatecOpts = xmlOptions;
			_tmp._DeserializeFixParents(null);
			return _tmp;
		}
		/// <summary> create an object from a legacy xml string</summary>
		public static ReferralTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions){
			return null;
		}
		/// <summary> create an object from a legacy xml string</summary>
		public static ReferralTypeCollection FromLegacyXml(string Xml) {
			return null;
		}
		/// <summary>Strongly typed enumerator class</summary>
		public class Enumerator: System.Collections.IEnumerator {
			private System.Collections.IEnumerator _enumerator;
			/// <summary>Enumerator constructor, pass in collection</summary>
			public Enumerator(ReferralTypeCollection Collection) {
				// The cast reaches the base enumerator; calling Collection.GetEnumerator() here
				// would bind to the typed method above and recurse without end.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}
			/// <summary>typed current</summary>
			public virtual ReferralType Current {
				get { return (ReferralType)_enumerator.Current; }
			}
			object IEnumerator.Current {
				get {	return this.Current;	}
			}
			/// <summary>Required by enumerator interface</summary>
			public virtual void Reset() {
				_enumerator.Reset();
			}
			/// <summary>Required by enumerator interface</summary>
			public virtual bool MoveNext() {
				return _enumerator.MoveNext();
			}
		}
	}
}
