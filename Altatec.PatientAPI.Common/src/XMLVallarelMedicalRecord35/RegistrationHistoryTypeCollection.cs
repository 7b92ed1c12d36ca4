namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	using System;
	using Altatec.MessageFramework.Xml;
	using System.Collections;
	
	/// <summary>EmfXmlCollection: Enumerable collection mapping to Collection mapping to RegistrationHistoryType</summary>
	[Serializable()] public class RegistrationHistoryTypeCollection: EmfXmlBaseCollection, IEmfComplexList {
		/// <summary> Index in to collection</summary>
		public virtual RegistrationHistoryType this[int index] {
			get {	return (RegistrationHistoryType)this.List[index]; 	}
			set { 	List[index] = value;	}
		}
		/// <summary> Cast a EmfXmlBaseCollection to a strongly typed array of RegistrationHistoryType</summary>
		public static RegistrationHistoryType[] ToArray(RegistrationHistoryTypeCollection RegistrationHistoryTypeCollection) {
			// Null in gives null out, whereas FromArray answers a null array with an empty
			// collection.
			if (RegistrationHistoryTypeCollection == null) return null;
			// The copy is a new array typed as RegistrationHistoryType; an empty collection gives
			// a zero-length array.
			return (RegistrationHistoryType[])RegistrationHistoryTypeCollection.InnerList.ToArray(typeof(RegistrationHistoryType));
		}
		/// <summary> Cast an Array of RegistrationHistoryType into a strongly typed RegistrationHistoryTypeCollection</summary>
		public static RegistrationHistoryTypeCollection FromArray(RegistrationHistoryType[] Array) {
			RegistrationHistoryTypeCollection RetCollection = new RegistrationHistoryTypeCollection();
			if (Array == null) return RetCollection;
			// Items are added one at a time through Add, so each one passes the base filters.
			for (int i = 0; i < Array.GetLength(0); i++) {
				RetCollection.Add(Array[i]);
			}
			return RetCollection;
		}

		/// <summary> Add a RegistrationHistoryType object to the collection.</summary>
		public virtual int Add(RegistrationHistoryType RegistrationHistoryType) {
			return base.AddToListAndApplyFilters(RegistrationHistoryType);
		}

		/// <summary> Create and Add a new RegistrationHistoryType object to the collection. </summary>
		public virtual RegistrationHistoryType Add() {
			// The new item takes this collection as its parent and is appended directly to List,
			// bypassing the filters of Add(RegistrationHistoryType).
			RegistrationHistoryType RetObj = new RegistrationHistoryType(this);
			this.List.Add(RetObj);
			return RetObj;
		}

		/// <summary> Append another collection of RegistrationHistoryType objects to this one. </summary>
		public virtual void AddRange(RegistrationHistoryTypeCollection RegistrationHistoryTypeCollection) {
			// Appends straight into List with no filtering. Passing this collection to itself
			// throws after the first append, since its own enumerator sees the list change; a null
			// argument throws NullReferenceException.
			IEnumerator enumerator = RegistrationHistoryTypeCollection.GetEnumerator();
			while (enumerator.MoveNext()) {
				RegistrationHistoryType item = (RegistrationHistoryType)enumerator.Current;
				this.List.Add(item);
			}
		}

		/// <summary>Returns whether this object exists in the collection</summary>
		public virtual bool Contains(RegistrationHistoryType RegistrationHistoryType) {
			return this.List.Contains(RegistrationHistoryType);
		}

		/// <summary>Removes an object from the collection.</summary>
		public virtual void Remove(RegistrationHistoryType RegistrationHistoryType) {
			this.List.Remove(RegistrationHistoryType);
		}

		/// <summary>Inserts an object at the specified location in the collection.</summary>
		public virtual void Insert(int index, RegistrationHistoryType RegistrationHistoryType) {
			this.List.Insert(index, RegistrationHistoryType);
		}

		/// <summary>Gets the location in the collection of the object passed in.</summary>
		public virtual int IndexOf(RegistrationHistoryType RegistrationHistoryType) {
			return this.List.IndexOf(RegistrationHistoryType);
		}

		/// <summary>Returns a strongly typed enumerator over the collection</summary>
		public virtual Enumerator GetEnumerator() {
			return new Enumerator(this);
		}
		///<summary>standard constructor, setting the optional parentObj param</summary>
		public RegistrationHistoryTypeCollection(IEmfXML parentObj) : base((object)parentObj) {
		}

		///<summary>standard constructor</summary>
		public RegistrationHistoryTypeCollection() : base((object)null) {
		}
		
		///<summary>Automatically add a new item to the appropriate EmfComplexList.</summary>
		public IEmfXML AddToComplexList () {
			// The returned item is already in the list, with this collection as its parent.
			return this.Add();
		}

		///<summary>Helper function to determine the allowed item type.</summary>
		public override Type _GetArrayType() {
			return typeof(RegistrationHistoryType);
		}

		///<summary> return the object as an xml string.</summary>
		public virtual string Xml {
			get { 
				// GetType() instead of typeof means a derived collection is written as its own
				// type.
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		///<summary> create an object from an xml string</summary>
		public static RegistrationHistoryTypeCollection FromXml(string Xml) {
			RegistrationHistoryTypeCollection _tmp = (RegistrationHistoryTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationHistoryTypeCollection));
			// Parents are fixed up after deserialization; null is passed because this collection
			// is the top of the tree here.
			_tmp._DeserializeFixParents(null);
			return _tmp;
		}
		///<summary> create an object from an xml string with options specified </summary>
		public static RegistrationHistoryTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions){
			RegistrationHistoryTypeCollection _tmp = (RegistrationHistoryTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationHistoryTypeCollection));
			// The options are assigned before the parent pass so that pass already sees them.
			_tmp._AltatecOpts = xmlOptions;
			_tmp._DeserializeFixParents(null);
			return _tmp;
		}
		/// <summary> create an object from a legacy xml string</summary>
		public static RegistrationHistoryTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions){
			return null;
		}
		/// <summary> create an object from a legacy xml string</summary>
		public static RegistrationHistoryTypeCollection FromLegacyXml(string Xml) {
			return null;
		}
		/// <summary>Strongly typed enumerator class</summary>
		public class Enumerator: System.Collections.IEnumerator {
			private System.Collections.IEnumerator _enumerator;
			/// <summary>Enumerator constructor, pass in collection</summary>
			public Enumerator(RegistrationHistoryTypeCollection Collection) {
				// Casting to CollectionBase reaches the untyped base enumerator; calling
				// Collection.GetEnumerator() would bind to the typed method and recurse forever.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}
			/// <summary>typed current</summary>
			public virtual RegistrationHistoryType Current {
				get { return (RegistrationHistoryType)_enumerator.Current; }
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
