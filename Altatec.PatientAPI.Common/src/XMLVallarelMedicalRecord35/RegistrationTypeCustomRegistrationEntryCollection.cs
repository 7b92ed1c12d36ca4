namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	using System;
	using Altatec.MessageFramework.Xml;
	using System.Collections;
	
	/// <summary>EmfXmlCollection: Enumerable collection mapping to Collection mapping to RegistrationTypeCustomRegistrationEntry</summary>
	[Serializable()] public class RegistrationTypeCustomRegistrationEntryCollection: EmfXmlBaseCollection, IEmfComplexList {
		/// <summary> Index in to collection</summary>
		public virtual RegistrationTypeCustomRegistrationEntry this[int index] {
			// The cast throws InvalidCastException if the slot holds anything other than a
			// RegistrationTypeCustomRegistrationEntry.
			get {	return (RegistrationTypeCustomRegistrationEntry)this.List[index]; 	}
			// Replacing an item writes straight into List, so it does not pass the filters used by
			// Add(RegistrationTypeCustomRegistrationEntry).
			set { 	List[index] = value;	}
		}
		/// <summary> Cast a EmfXmlBaseCollection to a strongly typed array of RegistrationTypeCustomRegistrationEntry</summary>
		public static RegistrationTypeCustomRegistrationEntry[] ToArray(RegistrationTypeCustomRegistrationEntryCollection RegistrationTypeCustomRegistrationEntryCollection) {
			// Returns null for a null collection, while FromArray returns an empty collection for
			// a null array; the two calls differ on null.
			if (RegistrationTypeCustomRegistrationEntryCollection == null) return null;
			// Produces a new array typed as RegistrationTypeCustomRegistrationEntry; an empty
			// collection gives a zero-length array.
			return (RegistrationTypeCustomRegistrationEntry[])RegistrationTypeCustomRegistrationEntryCollection.InnerList.ToArray(typeof(RegistrationTypeCustomRegistrationEntry));
		}
		/// <summary> Cast an Array of RegistrationTypeCustomRegistrationEntry into a strongly typed RegistrationTypeCustomRegistrationEntryCollection</summary>
		public static RegistrationTypeCustomRegistrationEntryCollection FromArray(RegistrationTypeCustomRegistrationEntry[] Array) {
			RegistrationTypeCustomRegistrationEntryCollection RetCollection = new RegistrationTypeCustomRegistrationEntryCollection();
			if (Array == null) return RetCollection;
			// Going through Add means each array element passes the same filters as a single Add
			// call.
			for (int i = 0; i < Array.GetLength(0); i++) {
				RetCollection.Add(Array[i]);
			}
			return RetCollection;
		}

		/// <summary> Add a RegistrationTypeCustomRegistrationEntry object to the collection.</summary>
		public virtual int Add(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry) {
			return base.AddToListAndApplyFilters(RegistrationTypeCustomRegistrationEntry);
		}

		/// <summary> Create and Add a new RegistrationTypeCustomRegistrationEntry object to the collection. </summary>
		public virtual RegistrationTypeCustomRegistrationEntry Add() {
			// The entry is created with this collection as its parent and appended directly to
			// List, skipping the filters of Add(RegistrationTypeCustomRegistrationEntry).
			RegistrationTypeCustomRegistrationEntry RetObj = new RegistrationTypeCustomRegistrationEntry(this);
			this.List.Add(RetObj);
			return RetObj;
		}

		/// <summary> Append another collection of RegistrationTypeCustomRegistrationEntry objects to this one. </summary>
		public virtual void AddRange(RegistrationTypeCustomRegistrationEntryCollection RegistrationTypeCustomRegistrationEntryCollection) {
			// Appends directly to List without filtering. Passing this same collection throws
			// after the first append, because the list changes under its own enumerator; a null
			// argument throws NullReferenceException.
			IEnumerator enumerator = RegistrationTypeCustomRegistrationEntryCollection.GetEnumerator();
			while (enumerator.MoveNext()) {
				RegistrationTypeCustomRegistrationEntry item = (RegistrationTypeCustomRegistrationEntry)enumerator.Current;
				this.List.Add(item);
			}
		}

		/// <summary>Returns whether this object exists in the collection</summary>
		public virtual bool Contains(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry) {
			return this.List.Contains(RegistrationTypeCustomRegistrationEntry);
		}

		/// <summary>Removes an object from the collection.</summary>
		public virtual void Remove(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry) {
			this.List.Remove(RegistrationTypeCustomRegistrationEntry);
		}

		/// <summary>Inserts an object at the specified location in the collection.</summary>
		public virtual void Insert(int index, RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry) {
			this.List.Insert(index, RegistrationTypeCustomRegistrationEntry);
		}

		/// <summary>Gets the location in the collection of the object passed in.</summary>
		public virtual int IndexOf(RegistrationTypeCustomRegistrationEntry RegistrationTypeCustomRegistrationEntry) {
			return this.List.IndexOf(RegistrationTypeCustomRegistrationEntry);
		}

		/// <summary>Returns a strongly typed enumerator over the collection</summary>
		public virtual Enumerator GetEnumerator() {
			return new Enumerator(this);
		}
		///<summary>standard constructor, setting the optional parentObj param</summary>
		public RegistrationTypeCustomRegistrationEntryCollection(IEmfXML parentObj) : base((object)parentObj) {
		}

		///<summary>standard constructor</summary>
		public RegistrationTypeCustomRegistrationEntryCollection() : base((object)null) {
		}
		
		///<summary>Automatically add a new item to the appropriate EmfComplexList.</summary>
		public IEmfXML AddToComplexList () {
			// The returned entry is already in the list and has this collection as its parent.
			return this.Add();
		}

		///<summary>Helper function to determine the allowed item type.</summary>
		public override Type _GetArrayType() {
			// Must name the same type the indexer, ToArray and Enumerator cast to.
			return typeof(RegistrationTypeCustomRegistrationEntry);
		}

		///<summary> return the object as an xml string.</summary>
		public virtual string Xml {
			get { 
				// GetType() rather than typeof keeps a derived collection serializing under its
				// own type.
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		///<summary> create an object from an xml string</summary>
		public static RegistrationTypeCustomRegistrationEntryCollection FromXml(string Xml) {
			RegistrationTypeCustomRegistrationEntryCollection _tmp = (RegistrationTypeCustomRegistrationEntryCollection)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntryCollection));
			// The parent pass runs after deserialization, with null as parent because this
			// collection stands on its own.
			_tmp._DeserializeFixParents(null);
			return _tmp;
		}
		///<summary> create an object from an xml string with options specified </summary>
		public static RegistrationTypeCustomRegistrationEntryCollection FromXml(string Xml, EmfXmlOptions xmlOptions){
			RegistrationTypeCustomRegistrationEntryCollection _tmp = (RegistrationTypeCustomRegistrationEntryCollection)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntryCollection));
			// Options are set before the parent pass, so they are in place while it runs.
			_tmp._AltatecOpts = xmlOptions;
			_tmp._DeserializeFixParents(null);
			return _tmp;
		}
		/// <summary> create an object from a legacy xml string</summary>
		public static RegistrationTypeCustomRegistrationEntryCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions){
			return null;
		}
		/// <summary> create an object from a legacy xml string</summary>
		public static RegistrationTypeCustomRegistrationEntryCollection FromLegacyXml(string Xml) {
			return null;
		}
		/// <summary>Strongly typed enumerator class</summary>
		public class Enumerator: System.Collections.IEnumerator {
			private System.Collections.IEnumerator _enumerator;
			/// <summary>Enumerator constructor, pass in collection</summary>
			public Enumerator(RegistrationTypeCustomRegistrationEntryCollection Collection) {
				// The cast reaches the base enumerator; calling Collection.GetEnumerator() here
				// would resolve to the typed method above and recurse without end.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}
			/// <summary>typed current</summary>
			public virtual RegistrationTypeCustomRegistrationEntry Current {
				get { return (RegistrationTypeCustomRegistrationEntry)_enumerator.Current; }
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
