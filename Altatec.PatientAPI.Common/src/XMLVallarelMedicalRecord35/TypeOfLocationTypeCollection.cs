namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	using System;
	using Altatec.MessageFramework.Xml;
	using System.Collections;
	
	/// <summary>EmfXmlCollection: Enumerable collection mapping to Collection mapping to TypeOfLocationType</summary>
	[Serializable()] public class TypeOfLocationTypeCollection: EmfXmlBaseCollection, IEmfComplexList {
		/// <summary> Index in to collection</summary>
		public virtual TypeOfLocationType this[int index] {
			// The cast throws InvalidCastException if the slot holds something other than a
			// TypeOfLocationType.
			get {	return (TypeOfLocationType)this.List[index]; 	}
			set { 	List[index] = value;	}
		}
		/// <summary> Cast a EmfXmlBaseCollection to a strongly typed array of TypeOfLocationType</summary>
		public static TypeOfLocationType[] ToArray(TypeOfLocationTypeCollection TypeOfLocationTypeCollection) {
			// A null collection gives null, while FromArray turns a null array into an empty
			// collection, so the two are not inverses on null.
			if (TypeOfLocationTypeCollection == null) return null;
			// Copies into a new TypeOfLocationType array; an empty collection gives a zero-length
			// array.
			return (TypeOfLocationType[])TypeOfLocationTypeCollection.InnerList.ToArray(typeof(TypeOfLocationType));
		}
		/// <summary> Cast an Array of TypeOfLocationType into a strongly typed TypeOfLocationTypeCollection</summary>
		public static TypeOfLocationTypeCollection FromArray(TypeOfLocationType[] Array) {
			TypeOfLocationTypeCollection RetCollection = new TypeOfLocationTypeCollection();
			if (Array == null) return RetCollection;
			// Each element goes through Add, so it passes the same filters as a single Add call.
			for (int i = 0; i < Array.GetLength(0); i++) {
				RetCollection.Add(Array[i]);
			}
			return RetCollection;
		}

		/// <summary> Add a TypeOfLocationType object to the collection.</summary>
		public virtual int Add(TypeOfLocationType TypeOfLocationType) {
			return base.AddToListAndApplyFilters(TypeOfLocationType);
		}

		/// <summary> Create and Add a new TypeOfLocationType object to the collection. </summary>
		public virtual TypeOfLocationType Add() {
			// The new item takes this collection as its parent and goes straight into List,
			// without the filters of Add(TypeOfLocationType).
			TypeOfLocationType RetObj = new TypeOfLocationType(this);
			this.List.Add(RetObj);
			return RetObj;
		}

		/// <summary> Append another collection of TypeOfLocationType objects to this one. </summary>
		public virtual void AddRange(TypeOfLocationTypeCollection TypeOfLocationTypeCollection) {
			// Appends directly to List without filtering. Passing this collection to itself throws
			// after the first append, since its own enumerator sees the list change; a null
			// argument throws NullReferenceException.
			IEnumerator enumerator = TypeOfLocationTypeCollection.GetEnumerator();
			while (enumerator.MoveNext()) {
				TypeOfLocationType item = (TypeOfLocationType)enumerator.Current;
				this.List.Add(item);
			}
		}

		/// <summary>Returns whether this object exists in the collection</summary>
		public virtual bool Contains(TypeOfLocationType TypeOfLocationType) {
			return this.List.Contains(TypeOfLocationType);
		}

		/// <summary>Removes an object from the collection.</summary>
		public virtual void Remove(TypeOfLocationType TypeOfLocationType) {
			this.List.Remove(TypeOfLocationType);
		}

		/// <summary>Inserts an object at the specified location in the collection.</summary>
		public virtual void Insert(int index, TypeOfLocationType TypeOfLocationType) {
			this.List.Insert(index, TypeOfLocationType);
		}

		/// <summary>Gets the location in the collection of the object passed in.</summary>
		public virtual int IndexOf(TypeOfLocationType TypeOfLocationType) {
			return this.List.IndexOf(TypeOfLocationType);
		}

		/// <summary>Returns a strongly typed enumerator over the collection</summary>
		public virtual Enumerator GetEnumerator() {
			return new Enumerator(this);
		}
		///<summary>standard constructor, setting the optional parentObj param</summary>
		public TypeOfLocationTypeCollection(IEmfXML parentObj) : base((object)parentObj) {
		}

		///<summary>standard constructor</summary>
		public TypeOfLocationTypeCollection() : base((object)null) {
		}
		
		///<summary>Automatically add a new item to the appropriate EmfComplexList.</summary>
		public IEmfXML AddToComplexList () {
			return this.Add();
		}

		///<summary>Helper function to determine the allowed item type.</summary>
		public override Type _GetArrayType() {
			// Must match the type the indexer, ToArray and Enumerator cast to.
			return typeof(TypeOfLocationType);
		}

		///<summary> return the object as an xml string.</summary>
		public virtual string Xml {
			get { 
				// GetType() instead of typeof lets a derived collection serialize as its own type.
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		///<summary> create an object from an xml string</summary>
		public static TypeOfLocationTypeCollection FromXml(string Xml) {
			TypeOfLocationTypeCollection _tmp = (TypeOfLocationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationTypeCollection));
			// Parents are fixed up after deserialization, with null as parent for a standalone
			// collection.
			_tmp._DeserializeFixParents(null);
			return _tmp;
		}
		///<summary> create an object from an xml string with options specified </summary>
		public static TypeOfLocationTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions){
			TypeOfLocationTypeCollection _tmp = (TypeOfLocationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationTypeCollection));
			// Options are set before the parent pass so they are in place while it runs.
			_tmp._AltatecOpts = xmlOptions;
			_tmp._DeserializeFixParents(null);
			return _tmp;
		}
		/// <summary> create an object from a legacy xml string</summary>
		public static TypeOfLocationTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions){
			return null;
		}
		/// <summary> create an object from a legacy xml string</summary>
		public static TypeOfLocationTypeCollection FromLegacyXml(string Xml) {
			return null;
		}
		/// <summary>Strongly typed enumerator class</summary>
		public class Enumerator: System.Collections.IEnumerator {
			private System.Collections.IEnumerator _enumerator;
			/// <summary>Enumerator constructor, pass in collection</summary>
			public Enumerator(TypeOfLocationTypeCollection Collection) {
				// The cast reaches the base enumerator; calling Collection.GetEnumerator() here
				// would bind to the typed method above and recurse forever.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}
			/// <summary>typed current</summary>
			public virtual TypeOfLocationType Current {
				get { return (TypeOfLocationType)_enumerator.Current; }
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
