namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	using System;
	using Altatec.MessageFramework.Xml;
	using System.Collections;
	
	/// <summary>EmfXmlCollection: Enumerable collection mapping to Collection mapping to StatusType</summary>
	[Serializable()] public class StatusTypeCollection: EmfXmlBaseCollection, IEmfComplexList {
		/// <summary> Index in to collection</summary>
		public virtual StatusType this[int index] {
			get {	return (StatusType)this.List[index]; 	}
			set { 	List[index] = value;	}
		}
		/// <summary> Cast a EmfXmlBaseCollection to a strongly typed array of StatusType</summary>
		public static StatusType[] ToArray(StatusTypeCollection StatusTypeCollection) {
			// A null collection returns null, whereas FromArray makes an empty collection from a
			// null array, so the pair is not symmetric on null.
			if (StatusTypeCollection == null) return null;
			// Copies into a new StatusType array; an empty collection gives a zero-length array.
			return (StatusType[])StatusTypeCollection.InnerList.ToArray(typeof(StatusType));
		}
		/// <summary> Cast an Array of StatusType into a strongly typed StatusTypeCollection</summary>
		public static StatusTypeCollection FromArray(StatusType[] Array) {
			StatusTypeCollection RetCollection = new StatusTypeCollection();
			if (Array == null) return RetCollection;
			// Each element is added through Add, so all of them pass the base filters.
			for (int i = 0; i < Array.GetLength(0); i++) {
				RetCollection.Add(Array[i]);
			}
			return RetCollection;
		}

		/// <summary> Add a StatusType object to the collection.</summary>
		public virtual int Add(StatusType StatusType) {
			return base.AddToListAndApplyFilters(StatusType);
		}

		/// <summary> Create and Add a new StatusType object to the collection. </summary>
		public virtual StatusType Add() {
			// The new status gets this collection as its parent and goes straight into List,
			// without the filters of Add(StatusType).
			StatusType RetObj = new StatusType(this);
			this.List.Add(RetObj);
			return RetObj;
		}

		/// <summary> Append another collection of StatusType objects to this one. </summary>
		public virtual void AddRange(StatusTypeCollection StatusTypeCollection) {
			// Appends straight into List with no filtering. Passing this collection to itself
			// throws after the first append, since its own enumerator sees the change; a null
			// argument throws NullReferenceException.
			IEnumerator enumerator = StatusTypeCollection.GetEnumerator();
			while (enumerator.MoveNext()) {
				StatusType item = (StatusType)enumerator.Current;
				this.List.Add(item);
			}
		}

		/// <summary>Returns whether this object exists in the collection</summary>
		public virtual bool Contains(StatusType StatusType) {
			return this.List.Contains(StatusType);
		}

		/// <summary>Removes an object from the collection.</summary>
		public virtual void Remove(StatusType StatusType) {
			this.List.Remove(StatusType);
		}

		/// <summary>Inserts an object at the specified location in the collection.</summary>
		public virtual void Insert(int index, StatusType StatusType) {
			this.List.Insert(index, StatusType);
		}

		/// <summary>Gets the location in the collection of the object passed in.</summary>
		public virtual int IndexOf(StatusType StatusType) {
			return this.List.IndexOf(StatusType);
		}

		/// <summary>Returns a strongly typed enumerator over the collection</summary>
		public virtual Enumerator GetEnumerator() {
			return new Enumerator(this);
		}
		///<summary>standard constructor, setting the optional parentObj param</summary>
		public StatusTypeCollection(IEmfXML parentObj) : base((object)parentObj) {
		}

		///<summary>standard constructor</summary>
		public StatusTypeCollection() : base((object)null) {
		}
		
		///<summary>Automatically add a new item to the appropriate EmfComplexList.</summary>
		public IEmfXML AddToComplexList () {
			return this.Add();
		}

		///<summary>Helper function to determine the allowed item type.</summary>
		public override Type _GetArrayType() {
			return typeof(StatusType);
		}

		///<summary> return the object as an xml string.</summary>
		public virtual string Xml {
			get { 
				// GetType() instead of typeof lets a derived collection serialize as its own type.
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		///<summary> create an object from an xml string</summary>
		public static StatusTypeCollection FromXml(string Xml) {
			StatusTypeCollection _tmp = (StatusTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(StatusTypeCollection));
			// Parent links are fixed after deserialization, with null as parent for a standalone
			// collection.
			_tmp._DeserializeFixParents(null);
			return _tmp;
		}
		///<summary> create an object from an xml string with options specified </summary>
		public static StatusTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions){
			StatusTypeCollection _tmp = (StatusTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(StatusTypeCollection));
			// Options are stored before the parent pass so that pass runs with them set.
			_tmp._AltatecOpts = xmlOptions;
			_tmp._DeserializeFixParents(null);
			return _tmp;
		}
		/// <summary> create an object from a legacy xml string</summary>
		public static StatusTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions){
			return null;
		}
		/// <summary> create an object from a legacy xml string</summary>
		public static StatusTypeCollection FromLegacyXml(string Xml) {
			return null;
		}
		/// <summary>Strongly typed enumerator class</summary>
		public class Enumerator: System.Collections.IEnumerator {
			private System.Collections.IEnumerator _enumerator;
			/// <summary>Enumerator constructor, pass in collection</summary>
			public Enumerator(StatusTypeCollection Collection) {
				// The cast reaches the base enumerator; Collection.GetEnumerator() would bind to
				// the typed method and recurse forever.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}
			/// <summary>typed current</summary>
			public virtual StatusType Current {
				get { return (StatusType)_enumerator.Current; }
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
