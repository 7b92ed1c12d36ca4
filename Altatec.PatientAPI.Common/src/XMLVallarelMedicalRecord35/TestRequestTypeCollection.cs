namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	using System;
	using Altatec.MessageFramework.Xml;
	using System.Collections;
	
	/// <summary>EmfXmlCollection: Enumerable collection mapping to Collection mapping to TestRequestType</summary>
	[Serializable()] public class TestRequestTypeCollection: EmfXmlBaseCollection, IEmfComplexList {
		/// <summary> Index in to collection</summary>
		public virtual TestRequestType this[int index] {
			get {	return (TestRequestType)this.List[index]; 	}
			// The setter writes directly into List, so a replaced request skips the filters
			// Add(TestRequestType) applies.
			set { 	List[index] = value;	}
		}
		/// <summary> Cast a EmfXmlBaseCollection to a strongly typed array of TestRequestType</summary>
		public static TestRequestType[] ToArray(TestRequestTypeCollection TestRequestTypeCollection) {
			// Null in gives null out, while FromArray answers a null array with an empty
			// collection.
			if (TestRequestTypeCollection == null) return null;
			// Produces a new array typed as TestRequestType; an empty collection yields a
			// zero-length array.
			return (TestRequestType[])TestRequestTypeCollection.InnerList.ToArray(typeof(TestRequestType));
		}
		/// <summary> Cast an Array of TestRequestType into a strongly typed TestRequestTypeCollection</summary>
		public static TestRequestTypeCollection FromArray(TestRequestType[] Array) {
			TestRequestTypeCollection RetCollection = new TestRequestTypeCollection();
			if (Array == null) return RetCollection;
			// Adding through Add puts every array element through the same filters as a single
			// Add.
			for (int i = 0; i < Array.GetLength(0); i++) {
				RetCollection.Add(Array[i]);
			}
			return RetCollection;
		}

		/// <summary> Add a TestRequestType object to the collection.</summary>
		public virtual int Add(TestRequestType TestRequestType) {
			return base.AddToListAndApplyFilters(TestRequestType);
		}

		/// <summary> Create and Add a new TestRequestType object to the collection. </summary>
		public virtual TestRequestType Add() {
			// The request is created with this collection as its parent and appended straight to
			// List, bypassing the filters of Add(TestRequestType).
			TestRequestType RetObj = new TestRequestType(this);
			this.List.Add(RetObj);
			return RetObj;
		}

		/// <summary> Append another collection of TestRequestType objects to this one. </summary>
		public virtual void AddRange(TestRequestTypeCollection TestRequestTypeCollection) {
			// Appends to List with no filtering. Passing this same collection throws after the
			// first append because the list changes under its own enumerator; a null argument
			// throws NullReferenceException.
			IEnumerator enumerator = TestRequestTypeCollection.GetEnumerator();
			while (enumerator.MoveNext()) {
				TestRequestType item = (TestRequestType)enumerator.Current;
				this.List.Add(item);
			}
		}

		/// <summary>Returns whether this object exists in the collection</summary>
		public virtual bool Contains(TestRequestType TestRequestType) {
			return this.List.Contains(TestRequestType);
		}

		/// <summary>Removes an object from the collection.</summary>
		public virtual void Remove(TestRequestType TestRequestType) {
			this.List.Remove(TestRequestType);
		}

		/// <summary>Inserts an object at the specified location in the collection.</summary>
		public virtual void Insert(int index, TestRequestType TestRequestType) {
			this.List.Insert(index, TestRequestType);
		}

		/// <summary>Gets the location in the collection of the object passed in.</summary>
		public virtual int IndexOf(TestRequestType TestRequestType) {
			return this.List.IndexOf(TestRequestType);
		}

		/// <summary>Returns a strongly typed enumerator over the collection</summary>
		public virtual Enumerator GetEnumerator() {
			return new Enumerator(this);
		}
		///<summary>standard constructor, setting the optional parentObj param</summary>
		public TestRequestTypeCollection(IEmfXML parentObj) : base((object)parentObj) {
		}

		///<summary>standard constructor</summary>
		public TestRequestTypeCollection() : base((object)null) {
		}
		
		///<summary>Automatically add a new item to the appropriate EmfComplexList.</summary>
		public IEmfXML AddToComplexList () {
			return this.Add();
		}

		///<summary>Helper function to determine the allowed item type.</summary>
		public override Type _GetArrayType() {
			return typeof(TestRequestType);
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
		public static TestRequestTypeCollection FromXml(string Xml) {
			TestRequestTypeCollection _tmp = (TestRequestTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(TestRequestTypeCollection));
			// The parent pass runs after deserialization; null is passed because this collection
			// has no parent here.
			_tmp._DeserializeFixParents(null);
			return _tmp;
		}
		///<summary> create an object from an xml string with options specified </summary>
		public static TestRequestTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions){
			TestRequestTypeCollection _tmp = (TestRequestTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(TestRequestTypeCollection));
			// Options are assigned before the parent pass, so they are already set while it runs.
			_tmp._AltatecOpts = xmlOptions;
			_tmp._DeserializeFixParents(null);
			return _tmp;
		}
		/// <summary> create an object from a legacy xml string</summary>
		public static TestRequestTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions){
			return null;
		}
		/// <summary> create an object from a legacy xml string</summary>
		public static TestRequestTypeCollection FromLegacyXml(string Xml) {
			return null;
		}
		/// <summary>Strongly typed enumerator class</summary>
		public class Enumerator: System.Collections.IEnumerator {
			private System.Collections.IEnumerator _enumerator;
			/// <summary>Enumerator constructor, pass in collection</summary>
			public Enumerator(TestRequestTypeCollection Collection) {
				// Casting to CollectionBase reaches the base enumerator; calling
				// Collection.GetEnumerator() would pick the typed method and recurse without end.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}
			/// <summary>typed current</summary>
			public virtual TestRequestType Current {
				get { return (TestRequestType)_enumerator.Current; }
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
