using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	/// <summary>
	///  [ Strongly Typed XMLCollection ]
	///  XML Schema Definition - Generation Time : 23/02/2010 09:40:31  
	/// </summary>
	/// <remarks>
	///  <u><i><b>Legend</b></i></u> - Abstract [<font color="darkMagenta">Abs</font>], Array [<font color="blue">Arr</font>], Attribute [<font color="gold">Att</font>], ChoiceParent [<font color="brown">Ch</font>], 
	///  Custom [<font color="fuchsia">Cus</font>], DefaultValue [(def=)], Element [<font color="coral">Ele</font>], Enum [<font color="darkGreen">Enm</font>], Fixed [(fix=)] FlatArray [<font color="magenta">Fl</font>], 
	///  Nullable [<font color="Tomato">null</font>], Abstract [<font color="darkMagenta">Abs</font>], Obsolete [<font color="red">ob</font>], Complex Property [<font color="cornflowerBlue">Cx</font>], Internal Use [<font color="crimson">In</font>]
	/// </remarks>
	[System.Serializable]
	public class EventTypeCollection : EmfXmlBaseCollection , System.Collections.Generic.IEnumerable<EventType> , IEmfComplexList
	{
		
		#region IList / System.Colllections.ICollection methods
		public virtual EventType this[int index] {
			get {
				
				// The cast throws InvalidCastException if the slot holds an object of another
				// type.
				return ((EventType)(List[index]));
			}
			set {
				
				// The setter replaces the slot through List and does not pass the new item through
				// AddToListAndApplyFilters.
				List[index] = value;
			}
		}

		/// <summary>
		/// Returns an array representation of the EventType collection
		/// </summary>
		/// <param name="EventTypeCollection">An instance of an EventType collection</param>
		/// <returns>An array of EventType</returns>
		public static EventType[] ToArray(EventTypeCollection EventTypeCollection) {
			
			// A null collection gives null, not an empty array. FromArray handles null the other
			// way and returns an empty collection. Otherwise the result is a new typed array, so
			// changing the array does not change what the list holds.
			if( EventTypeCollection == null) 
				return null;
			else
				return (EventType[])EventTypeCollection.InnerList.ToArray(typeof(EventType));
		}

		/// <summary>
		/// Converts an array of EventType, adds each to a new EventType Collection and then returns it.
		/// </summary>
		/// <param name="Array">An array of EventType</param>
		/// <returns>EventType Collection</returns>
		public static EventTypeCollection FromArray(EventType[] Array) {
			// The result is always a new collection with no parent, even when Array is null or
			// empty.
			EventTypeCollection EventTypeCollection = new EventTypeCollection();

			if( Array == null) 
				return EventTypeCollection;

			// For this one-dimensional array, GetLength(0) equals Length. A three-item array gives
			// three Add calls, made in array order.
			for( int i = 0; i < Array.GetLength(0); i++){
				EventTypeCollection.Add(Array[i]);
			}

			return EventTypeCollection;
		}
		///<summary>Adds an instance of type EventType to the end of this EventType Collection.</summary>      
		public virtual int Add(EventType EventType) {
			// Every item added singly goes through AddToListAndApplyFilters, including each one
			// FromArray copies in. Its return value is passed back unchanged.
			return AddToListAndApplyFilters(EventType);
		}

		/// <summary>Returns an instance of type EventTypeList.</summary>
		public virtual EventType Add(){

            // The new item is built with this collection as its parent before it is appended, so
            // it belongs to the list from the moment it exists. The caller fills in its fields
            // through the returned reference.
            var EventTypeInstance = new EventType(this); 
			// This appends through List directly, not through AddToListAndApplyFilters, so the
			// filtering that Add(EventType) applies is not run for items created here.
			List.Add(EventTypeInstance);
			return EventTypeInstance;
		}
		///<summary>Adds the elements of a EventType collection to the end of this EventType Collection.</summary>      
		public virtual void AddRange(EventTypeCollection EventTypeCollection) {

			// A null argument fails here with NullReferenceException. An empty source leaves this
			// list unchanged.
			IEnumerator TypeEnum = EventTypeCollection.GetEnumerator();
            while (TypeEnum.MoveNext()) {
				EventType EventType = (EventType)TypeEnum.Current;
				// Source items are appended through List.Add, so unlike Add(EventType) they skip
				// AddToListAndApplyFilters. The source collection is only read.
				List.Add(EventType);
			}
		}
		///<summary> Determines whether an element is in the EventType Collection.</summary>      
		public virtual bool Contains(EventType EventType) {
			return List.Contains(EventType);
		}
		///<summary>Removes an instance of type EventType from​ this EventType Collection.</summary>      
		public virtual void Remove(EventType EventType) {
			List.Remove(EventType);
		}
		///<summary>Inserts an instance of type EventType into this EventType Collection.​</summary>      
		public virtual void Insert(int index, EventType EventType) {
			List.Insert(index, EventType);
		}
		
		/// <summary>Retrieves an index within this EventType Collection.</summary>
		public virtual int IndexOf(EventType EventType) {
			return List.IndexOf(EventType);
		}
		#endregion
		
		#region IEnumerable Members

		/// <summary>
		/// Returns an enumerator that can iterate through the Custom EventType Collection.
		/// </summary>
		public virtual new System.Collections.Generic.IEnumerator<EventType> GetEnumerator() {
			// This iterates InnerList directly and casts each element, so an entry of another type
			// throws InvalidCastException during enumeration. Because of yield, nothing runs until
			// the first MoveNext. The new modifier hides the base non-generic GetEnumerator.
			foreach (EventType data in InnerList) {
				yield return data;
			}
		}
		#endregion

	
#region ImplicitConstructors
		/// <summary>
		/// Will create an instance of the EventTypeCollection class and wraps the inner collection type
		/// ArrayList. While also setting the entityNode to parentObj if provided.
		/// </summary>
		public EventTypeCollection(IEmfXML parentObj) : base(parentObj){}

		 /// <summary>
		/// Will create an instance of the EventTypeCollection class and wraps the inner collection type
		/// ArrayList.
		/// </summary>
		public EventTypeCollection() : base(null){}
#endregion

		/// <summary>
		/// This is the IEmfComplexList entry point. Code that holds the list only through that
		/// interface can create and append a parented item without knowing the element type. It
		/// calls the virtual Add(), so an override of Add() changes this too.
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}
        
        #region Virtual Array Retriever

        /// <summary>
        /// Returns the type of this array 
        /// This member should not be used directley by developers, it is here so other tools can query the object and determine
        /// how to serialize it or acceess a complex array without knowing what type they are working with.
        /// </summary>
        /// <remarks>
        /// Type = EventType
        ///</remarks>
        public override System.Type _GetArrayType()
        {
            // This must stay the same as the type the indexer and enumerator cast to, because
            // callers use it in place of knowing the collection's own type.
            return typeof(EventType);
        }

        
        #endregion

        #region Advanced Access

		/// <summary>
		/// Retrieves the last in the list
		/// </summary>
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public EventType LastInList
		{
			get{

				// Precondition: the list must not be empty. With Count at 0 the index is -1 and no
				// item can be returned; with three items it returns index 2. XmlIgnore keeps
				// System.Xml.Serialization from treating this derived view as data.
				return this[Count-1];
			}
		}
		#endregion

        public virtual string Xml
        {
            // GetType() is used rather than typeof(EventTypeCollection), so a subclass is written
            // out as its own runtime type. Each read builds a new string.
            get { return EmfXMLSerializer.ToXml(this, GetType()); }
        }


        /// <summary>Deserialize an instance of EventTypeCollection</summary>
        public static EventTypeCollection FromXml(string Xml)
        {
            // _DeserializeFixParents runs on the freshly read object before it is returned, so
            // callers never see it before that pass. Null is passed as the parent because a
            // collection read on its own has no owning object here.
            EventTypeCollection obj = (EventTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(EventTypeCollection));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Deserialize an instance of EventTypeCollection</summary>
        public static EventTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            EventTypeCollection obj = (EventTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(EventTypeCollection));
            // The options are stored before the fix-up call, so they are already in place if that
            // pass reads them. Swapping these two lines would run it without them.
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Deserialize an instance of EventTypeCollection</summary>
        public static EventTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static EventTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
		
		
	}
	
	/// <summary>
	///  [ Strongly Typed XMLCollection ]
	///  XML Schema Definition - Generation Time : 23/02/2010 09:40:31  
	/// </summary>
	/// <remarks>
	///  <u><i><b>Legend</b></i></u> - Abstract [<font color="darkMagenta">Abs</font>], Array [<font color="blue">Arr</font>], Attribute [<font color="gold">Att</font>], ChoiceParent [<font color="brown">Ch</font>], 
	///  Custom [<font color="fuchsia">Cus</font>], DefaultValue [(def=)], Element [<font color="coral">Ele</font>], Enum [<font color="darkGreen">Enm</font>], Fixed [(fix=)] FlatArray [<font color="magenta">Fl</font>], 
	///  Nullable [<font color="Tomato">null</font>], Abstract [<font color="darkMagenta">Abs</font>], Obsolete [<font color="red">ob</font>], Complex Property [<font color="cornflowerBlue">Cx</font>], Internal Use [<font color="crimson">In</font>]
	/// </remarks>
	[System.Serializable]
	public class IdentTypeCollection : EmfXmlBaseCollection , System.Collections.Generic.IEnumerable<IdentType> , IEmfComplexList
	{
		
		#region IList / System.Colllections.ICollection methods
		public virtual IdentType this[int index] {
			get {
				
				return ((IdentType)(List[index]));
			}
			set {
				
				List[index] = value;
			}
		}

		/// <summary>
		/// Returns an array representation of the IdentType collection
		/// </summary>
		/// <param name="IdentTypeCollection">An instance of an IdentType collection</param>
		/// <returns>An array of IdentType</returns>
		public static IdentType[] ToArray(IdentTypeCollection IdentTypeCollection) {
			
			// Null in gives null out, while FromArray turns a null array into an empty collection.
			// The copy is a new typed array.
			if( IdentTypeCollection == null) 
				return null;
			else
				return (IdentType[])IdentTypeCollection.InnerList.ToArray(typeof(IdentType));
		}

		/// <summary>
		/// Converts an array of IdentType, adds each to a new IdentType Collection and then returns it.
		/// </summary>
		/// <param name="Array">An array of IdentType</param>
		/// <returns>IdentType Collection</returns>
		public static IdentTypeCollection FromArray(IdentType[] Array) {
			IdentTypeCollection IdentTypeCollection = new IdentTypeCollection();

			// A null array still yields a new, parentless, empty collection rather than null.
			if( Array == null) 
				return IdentTypeCollection;

			for( int i = 0; i < Array.GetLength(0); i++){
				IdentTypeCollection.Add(Array[i]);
			}

			return IdentTypeCollection;
		}
		///<summary>Adds an instance of type IdentType to the end of this IdentType Collection.</summary>      
		public virtual int Add(IdentType IdentType) {
			// This is the only add path here that applies the filters. FromArray relies on it for
			// each element.
			return AddToListAndApplyFilters(IdentType);
		}

		/// <summary>Returns an instance of type IdentTypeList.</summary>
		public virtual IdentType Add(){

            // The new item gets this collection as its parent and is appended through List,
            // bypassing the AddToListAndApplyFilters step that Add(IdentType) uses.
            var IdentTypeInstance = new IdentType(this); 
			List.Add(IdentTypeInstance);
			return IdentTypeInstance;
		}
		///<summary>Adds the elements of a IdentType collection to the end of this IdentType Collection.</summary>      
		public virtual void AddRange(IdentTypeCollection IdentTypeCollection) {

			IEnumerator TypeEnum = IdentTypeCollection.GetEnumerator();
            while (TypeEnum.MoveNext()) {
				IdentType IdentType = (IdentType)TypeEnum.Current;
				// As with Add(), these items skip AddToListAndApplyFilters. A null source throws
				// NullReferenceException at GetEnumerator.
				List.Add(IdentType);
			}
		}
		///<summary> Determines whether an element is in the IdentType Collection.</summary>      
		public virtual bool Contains(IdentType IdentType) {
			return List.Contains(IdentType);
		}
		///<summary>Removes an instance of type IdentType from​ this IdentType Collection.</summary>      
		public virtual void Remove(IdentType IdentType) {
			List.Remove(IdentType);
		}
		///<summary>Inserts an instance of type IdentType into this IdentType Collection.​</summary>      
		public virtual void Insert(int index, IdentType IdentType) {
			List.Insert(index, IdentType);
		}
		
		/// <summary>Retrieves an index within this IdentType Collection.</summary>
		public virtual int IndexOf(IdentType IdentType) {
			return List.IndexOf(IdentType);
		}
		#endregion
		
		#region IEnumerable Members

		/// <summary>
		/// Returns an enumerator that can iterate through the Custom IdentType Collection.
		/// </summary>
		public virtual new System.Collections.Generic.IEnumerator<IdentType> GetEnumerator() {
			// The elements are cast lazily, one per MoveNext; an entry of another type throws
			// InvalidCastException at that point.
			foreach (IdentType data in InnerList) {
				yield return data;
			}
		}
		#endregion

	
#region ImplicitConstructors
		/// <summary>
		/// Will create an instance of the IdentTypeCollection class and wraps the inner collection type
		/// ArrayList. While also setting the entityNode to parentObj if provided.
		/// </summary>
		public IdentTypeCollection(IEmfXML parentObj) : base(parentObj){}

		 /// <summary>
		/// Will create an instance of the IdentTypeCollection class and wraps the inner collection type
		/// ArrayList.
		/// </summary>
		public IdentTypeCollection() : base(null){}
#endregion

		public IEmfXML AddToComplexList()
		{
			return Add();
		}
        
        #region Virtual Array Retriever

        /// <summary>
        /// Returns the type of this array 
        /// This member should not be used directley by developers, it is here so other tools can query the object and determine
        /// how to serialize it or acceess a complex array without knowing what type they are working with.
        /// </summary>
        /// <remarks>
        /// Type = IdentType
        ///</remarks>
        public override System.Type _GetArrayType()
        {
            return typeof(IdentType);
        }

        
        #endregion

        #region Advanced Access

		/// <summary>
		/// Retrieves the last in the list
		/// </summary>
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public IdentType LastInList
		{
			get{

				// The list must hold at least one item; an empty list gives index -1.
				return this[Count-1];
			}
		}
		#endregion

        public virtual string Xml
        {
            // The runtime type is passed so that subclasses serialize as themselves.
            get { return EmfXMLSerializer.ToXml(this, GetType()); }
        }


        /// <summary>Deserialize an instance of IdentTypeCollection</summary>
        public static IdentTypeCollection FromXml(string Xml)
        {
            IdentTypeCollection obj = (IdentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(IdentTypeCollection));
            // The parent fix-up runs before the object is returned; null means the collection has
            // no owner.
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Deserialize an instance of IdentTypeCollection</summary>
        public static IdentTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            IdentTypeCollection obj = (IdentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(IdentTypeCollection));
            // The options must be set before the fix-up pass, as in EventTypeCollection, so that
            // pass runs with them in place.
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Deserialize an instance of IdentTypeCollection</summary>
        public static IdentTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static IdentTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
		
		
	}
	
	/// <summary>
	///  [ Strongly Typed XMLCollection ]
	///  XML Schema Definition - Generation Time : 23/02/2010 09:40:31  
	/// </summary>
	/// <remarks>
	///  <u><i><b>Legend</b></i></u> - Abstract [<font color="darkMagenta">Abs</font>], Array [<font color="blue">Arr</font>], Attribute [<font color="gold">Att</font>], ChoiceParent [<font color="brown">Ch</font>], 
	///  Custom [<font color="fuchsia">Cus</font>], DefaultValue [(def=)], Element [<font color="coral">Ele</font>], Enum [<font color="darkGreen">Enm</font>], Fixed [(fix=)] FlatArray [<font color="magenta">Fl</font>], 
	///  Nullable [<font color="Tomato">null</font>], Abstract [<font color="darkMagenta">Abs</font>], Obsolete [<font color="red">ob</font>], Complex Property [<font color="cornflowerBlue">Cx</font>], Internal Use [<font color="crimson">In</font>]
	/// </remarks>
	[System.Serializable]
	public class InvestigationTypeCollection : EmfXmlBaseCollection , System.Collections.Generic.IEnumerable<InvestigationType> , IEmfComplexList
	{
		
		#region IList / System.Colllections.ICollection methods
		public virtual InvestigationType this[int index] {
			get {
				
				return ((InvestigationType)(List[index]));
			}
			set {
				
				List[index] = value;
			}
		}

		/// <summary>
		/// Returns an array representation of the InvestigationType collection
		/// </summary>
		/// <param name="InvestigationTypeCollection">An instance of an InvestigationType collection</param>
		/// <returns>An array of InvestigationType</returns>
		public static InvestigationType[] ToArray(InvestigationTypeCollection InvestigationTypeCollection) {
			
			// Null stays null here, whereas FromArray maps a null array to an empty collection.
			if( InvestigationTypeCollection == null) 
				return null;
			else
				return (InvestigationType[])InvestigationTypeCollection.InnerList.ToArray(typeof(InvestigationType));
		}

		/// <summary>
		/// Converts an array of InvestigationType, adds each to a new InvestigationType Collection and then returns it.
		/// </summary>
		/// <param name="Array">An array of InvestigationType</param>
		/// <returns>InvestigationType Collection</returns>
		public static InvestigationTypeCollection FromArray(InvestigationType[] Array) {
			InvestigationTypeCollection InvestigationTypeCollection = new InvestigationTypeCollection();

			// The returned collection is new and has no parent in every case, including a null
			// array.
			if( Array == null) 
				return InvestigationTypeCollection;

			for( int i = 0; i < Array.GetLength(0); i++){
				InvestigationTypeCollection.Add(Array[i]);
			}

			return InvestigationTypeCollection;
		}
		///<summary>Adds an instance of type InvestigationType to the end of this InvestigationType Collection.</summary>      
		public virtual int Add(InvestigationType InvestigationType) {
			return AddToListAndApplyFilters(InvestigationType);
		}

		/// <summary>Returns an instance of type InvestigationTypeList.</summary>
		public virtual InvestigationType Add(){

            // The item is created already parented to this collection. Appending through List
            // skips AddToListAndApplyFilters.
            var InvestigationTypeInstance = new InvestigationType(this); 
			List.Add(InvestigationTypeInstance);
			return InvestigationTypeInstance;
		}
		///<summary>Adds the elements of a InvestigationType collection to the end of this InvestigationType Collection.</summary>      
		public virtual void AddRange(InvestigationTypeCollection InvestigationTypeCollection) {

			IEnumerator TypeEnum = InvestigationTypeCollection.GetEnumerator();
            while (TypeEnum.MoveNext()) {
				InvestigationType InvestigationType = (InvestigationType)TypeEnum.Current;
				// Appended without AddToListAndApplyFilters, unlike Add(InvestigationType). A null
				// source throws NullReferenceException.
				List.Add(InvestigationType);
			}
		}
		///<summary> Determines whether an element is in the InvestigationType Collection.</summary>      
		public virtual bool Contains(InvestigationType InvestigationType) {
			return List.Contains(InvestigationType);
		}
		///<summary>Removes an instance of type InvestigationType from​ this InvestigationType Collection.</summary>      
		public virtual void Remove(InvestigationType InvestigationType) {
			List.Remove(InvestigationType);
		}
		///<summary>Inserts an instance of type InvestigationType into this InvestigationType Collection.​</summary>      
		public virtual void Insert(int index, InvestigationType InvestigationType) {
			List.Insert(index, InvestigationType);
		}
		
		/// <summary>Retrieves an index within this InvestigationType Collection.</summary>
		public virtual int IndexOf(InvestigationType InvestigationType) {
			return List.IndexOf(InvestigationType);
		}
		#endregion
		
		#region IEnumerable Members

		/// <summary>
		/// Returns an enumerator that can iterate through the Custom InvestigationType Collection.
		/// </summary>
		public virtual new System.Collections.Generic.IEnumerator<InvestigationType> GetEnumerator() {
			// Each element is cast during enumeration, so a foreign entry throws
			// InvalidCastException only when it is reached.
			foreach (InvestigationType data in InnerList) {
				yield return data;
			}
		}
		#endregion

	
#region ImplicitConstructors
		/// <summary>
		/// Will create an instance of the InvestigationTypeCollection class and wraps the inner collection type
		/// ArrayList. While also setting the entityNode to parentObj if provided.
		/// </summary>
		public InvestigationTypeCollection(IEmfXML parentObj) : base(parentObj){}

		 /// <summary>
		/// Will create an instance of the InvestigationTypeCollection class and wraps the inner collection type
		/// ArrayList.
		/// </summary>
		public InvestigationTypeCollection() : base(null){}
#endregion

		public IEmfXML AddToComplexList()
		{
			return Add();
		}
        
        #region Virtual Array Retriever

        /// <summary>
        /// Returns the type of this array 
        /// This member should not be used directley by developers, it is here so other tools can query the object and determine
        /// how to serialize it or acceess a complex array without knowing what type they are working with.
        /// </summary>
        /// <remarks>
        /// Type = InvestigationType
        ///</remarks>
        public override System.Type _GetArrayType()
        {
            // This must match the cast type used by the indexer and enumerator.
            return typeof(InvestigationType);
        }

        
        #endregion

        #region Advanced Access

		/// <summary>
		/// Retrieves the last in the list
		/// </summary>
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public InvestigationType LastInList
		{
			get{

				// Precondition: Count is above zero. With five items this returns index 4.
				return this[Count-1];
			}
		}
		#endregion

        public virtual string Xml
        {
            // GetType() keeps a subclass's runtime type in the output.
            get { return EmfXMLSerializer.ToXml(this, GetType()); }
        }


        /// <summary>Deserialize an instance of InvestigationTypeCollection</summary>
        public static InvestigationTypeCollection FromXml(string Xml)
        {
            InvestigationTypeCollection obj = (InvestigationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeCollection));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Deserialize an instance of InvestigationTypeCollection</summary>
        public static InvestigationTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            InvestigationTypeCollection obj = (InvestigationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeCollection));
            // These options are stored before _DeserializeFixParents, so they are present during
            // that call.
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Deserialize an instance of InvestigationTypeCollection</summary>
        public static InvestigationTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static InvestigationTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
		
		
	}
	
	/// <summary>
	///  [ Strongly Typed XMLCollection ]
	///  XML Schema Definition - Generation Time : 23/02/2010 09:40:31  
	/// </summary>
	/// <remarks>
	///  <u><i><b>Legend</b></i></u> - Abstract [<font color="darkMagenta">Abs</font>], Array [<font color="blue">Arr</font>], Attribute [<font color="gold">Att</font>], ChoiceParent [<font color="brown">Ch</font>], 
	///  Custom [<font color="fuchsia">Cus</font>], DefaultValue [(def=)], Element [<font color="coral">Ele</font>], Enum [<font color="darkGreen">Enm</font>], Fixed [(fix=)] FlatArray [<font color="magenta">Fl</font>], 
	///  Nullable [<font color="Tomato">null</font>], Abstract [<font color="darkMagenta">Abs</font>], Obsolete [<font color="red">ob</font>], Complex Property [<font color="cornflowerBlue">Cx</font>], Internal Use [<font color="crimson">In</font>]
	/// </remarks>
	[System.Serializable]
	public class IssueTypeCollection : EmfXmlBaseCollection , System.Collections.Generic.IEnumerable<IssueType> , IEmfComplexList
	{
		
		#region IList / System.Colllections.ICollection methods
		public virtual IssueType this[int index] {
			get {
				
				return ((IssueType)(List[index]));
			}
			set {
				
				List[index] = value;
			}
		}

		/// <summary>
		/// Returns an array representation of the IssueType collection
		/// </summary>
		/// <param name="IssueTypeCollection">An instance of an IssueType collection</param>
		/// <returns>An array of IssueType</returns>
		public static IssueType[] ToArray(IssueTypeCollection IssueTypeCollection) {
			
			// A null collection maps to null, not to an empty array.
			if( IssueTypeCollection == null) 
				return null;
			else
				return (IssueType[])IssueTypeCollection.InnerList.ToArray(typeof(IssueType));
		}

		/// <summary>
		/// Converts an array of IssueType, adds each to a new IssueType Collection and then returns it.
		/// </summary>
		/// <param name="Array">An array of IssueType</param>
		/// <returns>IssueType Collection</returns>
		public static IssueTypeCollection FromArray(IssueType[] Array) {
			IssueTypeCollection IssueTypeCollection = new IssueTypeCollection();

			// A null array gives an empty, parentless collection.
			if( Array == null) 
				return IssueTypeCollection;

			for( int i = 0; i < Array.GetLength(0); i++){
				IssueTypeCollection.Add(Array[i]);
			}

			return IssueTypeCollection;
		}
		///<summary>Adds an instance of type IssueType to the end of this IssueType Collection.</summary>      
		public virtual int Add(IssueType IssueType) {
			return AddToListAndApplyFilters(IssueType);
		}

		/// <summary>Returns an instance of type IssueTypeList.</summary>
		public virtual IssueType Add(){

            // A new item parented to this list is appended through List, bypassing
            // AddToListAndApplyFilters.
            var IssueTypeInstance = new IssueType(this); 
			List.Add(IssueTypeInstance);
			return IssueTypeInstance;
		}
		///<summary>Adds the elements of a IssueType collection to the end of this IssueType Collection.</summary>      
		public virtual void AddRange(IssueTypeCollection IssueTypeCollection) {

			IEnumerator TypeEnum = IssueTypeCollection.GetEnumerator();
            while (TypeEnum.MoveNext()) {
				IssueType IssueType = (IssueType)TypeEnum.Current;
				// Range items also bypass AddToListAndApplyFilters. A null argument throws
				// NullReferenceException.
				List.Add(IssueType);
			}
		}
		///<summary> Determines whether an element is in the IssueType Collection.</summary>      
		public virtual bool Contains(IssueType IssueType) {
			return List.Contains(IssueType);
		}
		///<summary>Removes an instance of type IssueType from​ this IssueType Collection.</summary>      
		public virtual void Remove(IssueType IssueType) {
			List.Remove(IssueType);
		}
		///<summary>Inserts an instance of type IssueType into this IssueType Collection.​</summary>      
		public virtual void Insert(int index, IssueType IssueType) {
			List.Insert(index, IssueType);
		}
		
		/// <summary>Retrieves an index within this IssueType Collection.</summary>
		public virtual int IndexOf(IssueType IssueType) {
			return List.IndexOf(IssueType);
		}
		#endregion
		
		#region IEnumerable Members

		/// <summary>
		/// Returns an enumerator that can iterate through the Custom IssueType Collection.
		/// </summary>
		public virtual new System.Collections.Generic.IEnumerator<IssueType> GetEnumerator() {
			// The cast happens lazily per element; a non-IssueType entry throws
			// InvalidCastException when reached.
			foreach (IssueType data in InnerList) {
				yield return data;
			}
		}
		#endregion

	
#region ImplicitConstructors
		/// <summary>
		/// Will create an instance of the IssueTypeCollection class and wraps the inner collection type
		/// ArrayList. While also setting the entityNode to parentObj if provided.
		/// </summary>
		public IssueTypeCollection(IEmfXML parentObj) : base(parentObj){}

		 /// <summary>
		/// Will create an instance of the IssueTypeCollection class and wraps the inner collection type
		/// ArrayList.
		/// </summary>
		public IssueTypeCollection() : base(null){}
#endregion

		public IEmfXML AddToComplexList()
		{
			return Add();
		}
        
        #region Virtual Array Retriever

        /// <summary>
        /// Returns the type of this array 
        /// This member should not be used directley by developers, it is here so other tools can query the object and determine
        /// how to serialize it or acceess a complex array without knowing what type they are working with.
        /// </summary>
        /// <remarks>
        /// Type = IssueType
        ///</remarks>
        public override System.Type _GetArrayType()
        {
            return typeof(IssueType);
        }

        
        #endregion

        #region Advanced Access

		/// <summary>
		/// Retrieves the last in the list
		/// </summary>
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public IssueType LastInList
		{
			get{

				// The list must not be empty, or the index becomes -1.
				return this[Count-1];
			}
		}
		#endregion

        public virtual string Xml
        {
            get { return EmfXMLSerializer.ToXml(this, GetType()); }
        }


        /// <summary>Deserialize an instance of IssueTypeCollection</summary>
        public static IssueTypeCollection FromXml(string Xml)
        {
            IssueTypeCollection obj = (IssueTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(IssueTypeCollection));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Deserialize an instance of IssueTypeCollection</summary>
        public static IssueTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            IssueTypeCollection obj = (IssueTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(IssueTypeCollection));
            // The options are set first so that they exist while the parents are fixed up.
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Deserialize an instance of IssueTypeCollection</summary>
        public static IssueTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static IssueTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
		
		
	}
	
	/// <summary>
	///  [ Strongly Typed XMLCollection ]
	///  XML Schema Definition - Generation Time : 23/02/2010 09:40:31  
	/// </summary>
	/// <remarks>
	///  <u><i><b>Legend</b></i></u> - Abstract [<font color="darkMagenta">Abs</font>], Array [<font color="blue">Arr</font>], Attribute [<font color="gold">Att</font>], ChoiceParent [<font color="brown">Ch</font>], 
	///  Custom [<font color="fuchsia">Cus</font>], DefaultValue [(def=)], Element [<font color="coral">Ele</font>], Enum [<font color="darkGreen">Enm</font>], Fixed [(fix=)] FlatArray [<font color="magenta">Fl</font>], 
	///  Nullable [<font color="Tomato">null</font>], Abstract [<font color="darkMagenta">Abs</font>], Obsolete [<font color="red">ob</font>], Complex Property [<font color="cornflowerBlue">Cx</font>], Internal Use [<font color="crimson">In</font>]
	/// </remarks>
	[System.Serializable]
	public class LinkTypeCollection : EmfXmlBaseCollection , System.Collections.Generic.IEnumerable<LinkType> , IEmfComplexList
	{
		
		#region IList / System.Colllections.ICollection methods
		public virtual LinkType this[int index] {
			get {
				
				return ((LinkType)(List[index]));
			}
			set {
				
				List[index] = value;
			}
		}

		/// <summary>
		/// Returns an array representation of the LinkType collection
		/// </summary>
		/// <param name="LinkTypeCollection">An instance of an LinkType collection</param>
		/// <returns>An array of LinkType</returns>
		public static LinkType[] ToArray(LinkTypeCollection LinkTypeCollection) {
			
			// Null in gives null out; FromArray does the reverse for a null array.
			if( LinkTypeCollection == null) 
				return null;
			else
				return (LinkType[])LinkTypeCollection.InnerList.ToArray(typeof(LinkType));
		}

		/// <summary>
		/// Converts an array of LinkType, adds each to a new LinkType Collection and then returns it.
		/// </summary>
		/// <param name="Array">An array of LinkType</param>
		/// <returns>LinkType Collection</returns>
		public static LinkTypeCollection FromArray(LinkType[] Array) {
			LinkTypeCollection LinkTypeCollection = new LinkTypeCollection();

			// Even a null array returns a new, parentless collection.
			if( Array == null) 
				return LinkTypeCollection;

			for( int i = 0; i < Array.GetLength(0); i++){
				LinkTypeCollection.Add(Array[i]);
			}

			return LinkTypeCollection;
		}
		///<summary>Adds an instance of type LinkType to the end of this LinkType Collection.</summary>      
		public virtual int Add(LinkType LinkType) {
			return AddToListAndApplyFilters(LinkType);
		}

		/// <summary>Returns an instance of type LinkTypeList.</summary>
		public virtual LinkType Add(){

            // This item is parented to this list and appended without AddToListAndApplyFilters.
            var LinkTypeInstance = new LinkType(this); 
			List.Add(LinkTypeInstance);
			return LinkTypeInstance;
		}
		///<summary>Adds the elements of a LinkType collection to the end of this LinkType Collection.</summary>      
		public virtual void AddRange(LinkTypeCollection LinkTypeCollection) {

			IEnumerator TypeEnum = LinkTypeCollection.GetEnumerator();
            while (TypeEnum.MoveNext()) {
				LinkType LinkType = (LinkType)TypeEnum.Current;
				// These items skip AddToListAndApplyFilters as well. A null source throws
				// NullReferenceException.
				List.Add(LinkType);
			}
		}
		///<summary> Determines whether an element is in the LinkType Collection.</summary>      
		public virtual bool Contains(LinkType LinkType) {
			return List.Contains(LinkType);
		}
		///<summary>Removes an instance of type LinkType from​ this LinkType Collection.</summary>      
		public virtual void Remove(LinkType LinkType) {
			List.Remove(LinkType);
		}
		///<summary>Inserts an instance of type LinkType into this LinkType Collection.​</summary>      
		public virtual void Insert(int index, LinkType LinkType) {
			List.Insert(index, LinkType);
		}
		
		/// <summary>Retrieves an index within this LinkType Collection.</summary>
		public virtual int IndexOf(LinkType LinkType) {
			return List.IndexOf(LinkType);
		}
		#endregion
		
		#region IEnumerable Members

		/// <summary>
		/// Returns an enumerator that can iterate through the Custom LinkType Collection.
		/// </summary>
		public virtual new System.Collections.Generic.IEnumerator<LinkType> GetEnumerator() {
			// A non-LinkType entry throws InvalidCastException once enumeration reaches it.
			foreach (LinkType data in InnerList) {
				yield return data;
			}
		}
		#endregion

	
#region ImplicitConstructors
		/// <summary>
		/// Will create an instance of the LinkTypeCollection class and wraps the inner collection type
		/// ArrayList. While also setting the entityNode to parentObj if provided.
		/// </summary>
		public LinkTypeCollection(IEmfXML parentObj) : base(parentObj){}

		 /// <summary>
		/// Will create an instance of the LinkTypeCollection class and wraps the inner collection type
		/// ArrayList.
		/// </summary>
		public LinkTypeCollection() : base(null){}
#endregion

		public IEmfXML AddToComplexList()
		{
			return Add();
		}
        
        #region Virtual Array Retriever

        /// <summary>
        /// Returns the type of this array 
        /// This member should not be used directley by developers, it is here so other tools can query the object and determine
        /// how to serialize it or acceess a complex array without knowing what type they are working with.
        /// </summary>
        /// <remarks>
        /// Type = LinkType
        ///</remarks>
        public override System.Type _GetArrayType()
        {
            return typeof(LinkType);
        }

        
        #endregion

        #region Advanced Access

		/// <summary>
		/// Retrieves the last in the list
		/// </summary>
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public LinkType LastInList
		{
			get{

				// This needs at least one item; an empty list gives index -1.
				return this[Count-1];
			}
		}
		#endregion

        public virtual string Xml
        {
            get { return EmfXMLSerializer.ToXml(this, GetType()); }
        }


        /// <summary>Deserialize an instance of LinkTypeCollection</summary>
        public static LinkTypeCollection FromXml(string Xml)
        {
            LinkTypeCollection obj = (LinkTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(LinkTypeCollection));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Deserialize an instance of LinkTypeCollection</summary>
        public static LinkTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            LinkTypeCollection obj = (LinkTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(LinkTypeCollection));
            // These options must be in place before the parent fix-up call.
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Deserialize an instance of LinkTypeCollection</summary>
        public static LinkTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static LinkTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
		
		
	}
	
	/// <summary>
	///  [ Strongly Typed XMLCollection ]
	///  XML Schema Definition - Generation Time : 23/02/2010 09:40:31  
	/// </summary>
	/// <remarks>
	///  <u><i><b>Legend</b></i></u> - Abstract [<font color="darkMagenta">Abs</font>], Array [<font color="blue">Arr</font>], Attribute [<font color="gold">Att</font>], ChoiceParent [<font color="brown">Ch</font>], 
	///  Custom [<font color="fuchsia">Cus</font>], DefaultValue [(def=)], Element [<font color="coral">Ele</font>], Enum [<font color="darkGreen">Enm</font>], Fixed [(fix=)] FlatArray [<font color="magenta">Fl</font>], 
	///  Nullable [<font color="Tomato">null</font>], Abstract [<font color="darkMagenta">Abs</font>], Obsolete [<font color="red">ob</font>], Complex Property [<font color="cornflowerBlue">Cx</font>], Internal Use [<font color="crimson">In</font>]
	/// </remarks>
	[System.Serializable]
	public class LocationTypeCollection : EmfXmlBaseCollection , System.Collections.Generic.IEnumerable<LocationType> , IEmfComplexList
	{
		
		#region IList / System.Colllections.ICollection methods
		public virtual LocationType this[int index] {
			get {
				
				return ((LocationType)(List[index]));
			}
			set {
				
				List[index] = value;
			}
		}

		/// <summary>
		/// Returns an array representation of the LocationType collection
		/// </summary>
		/// <param name="LocationTypeCollection">An instance of an LocationType collection</param>
		/// <returns>An array of LocationType</returns>
		public static LocationType[] ToArray(LocationTypeCollection LocationTypeCollection) {
			
			// A null collection returns null rather than an empty array.
			if( LocationTypeCollection == null) 
				return null;
			else
				return (LocationType[])LocationTypeCollection.InnerList.ToArray(typeof(LocationType));
		}

		/// <summary>
		/// Converts an array of LocationType, adds each to a new LocationType Collection and then returns it.
		/// </summary>
		/// <param name="Array">An array of LocationType</param>
		/// <returns>LocationType Collection</returns>
		public static LocationTypeCollection FromArray(LocationType[] Array) {
			LocationTypeCollection LocationTypeCollection = new LocationTypeCollection();

			// A null array returns an empty collection with no parent.
			if( Array == null) 
				return LocationTypeCollection;

			for( int i = 0; i < Array.GetLength(0); i++){
				LocationTypeCollection.Add(Array[i]);
			}

			return LocationTypeCollection;
		}
		///<summary>Adds an instance of type LocationType to the end of this LocationType Collection.</summary>      
		public virtual int Add(LocationType LocationType) {
			return AddToListAndApplyFilters(LocationType);
		}

		/// <summary>Returns an instance of type LocationTypeList.</summary>
		public virtual LocationType Add(){

            // The item is created with this list as parent and appended without
            // AddToListAndApplyFilters.
            var LocationTypeInstance = new LocationType(this); 
			List.Add(LocationTypeInstance);
			return LocationTypeInstance;
		}
		///<summary>Adds the elements of a LocationType collection to the end of this LocationType Collection.</summary>      
		public virtual void AddRange(LocationTypeCollection LocationTypeCollection) {

			IEnumerator TypeEnum = LocationTypeCollection.GetEnumerator();
            while (TypeEnum.MoveNext()) {
				LocationType LocationType = (LocationType)TypeEnum.Current;
				// These items are appended without AddToListAndApplyFilters. A null source throws
				// NullReferenceException.
				List.Add(LocationType);
			}
		}
		///<summary> Determines whether an element is in the LocationType Collection.</summary>      
		public virtual bool Contains(LocationType LocationType) {
			return List.Contains(LocationType);
		}
		///<summary>Removes an instance of type LocationType from​ this LocationType Collection.</summary>      
		public virtual void Remove(LocationType LocationType) {
			List.Remove(LocationType);
		}
		///<summary>Inserts an instance of type LocationType into this LocationType Collection.​</summary>      
		public virtual void Insert(int index, LocationType LocationType) {
			List.Insert(index, LocationType);
		}
		
		/// <summary>Retrieves an index within this LocationType Collection.</summary>
		public virtual int IndexOf(LocationType LocationType) {
			return List.IndexOf(LocationType);
		}
		#endregion
		
		#region IEnumerable Members

		/// <summary>
		/// Returns an enumerator that can iterate through the Custom LocationType Collection.
		/// </summary>
		public virtual new System.Collections.Generic.IEnumerator<LocationType> GetEnumerator() {
			// Each element is cast when it is reached, so an entry of another type throws
			// InvalidCastException there.
			foreach (LocationType data in InnerList) {
				yield return data;
			}
		}
		#endregion

	
#region ImplicitConstructors
		/// <summary>
		/// Will create an instance of the LocationTypeCollection class and wraps the inner collection type
		/// ArrayList. While also setting the entityNode to parentObj if provided.
		/// </summary>
		public LocationTypeCollection(IEmfXML parentObj) : base(parentObj){}

		 /// <summary>
		/// Will create an instance of the LocationTypeCollection class and wraps the inner collection type
		/// ArrayList.
		/// </summary>
		public LocationTypeCollection() : base(null){}
#endregion

		public IEmfXML AddToComplexList()
		{
			return Add();
		}
        
        #region Virtual Array Retriever

        /// <summary>
        /// Returns the type of this array 
        /// This member should not be used directley by developers, it is here so other tools can query the object and determine
        /// how to serialize it or acceess a complex array without knowing what type they are working with.
        /// </summary>
        /// <remarks>
        /// Type = LocationType
        ///</remarks>
        public override System.Type _GetArrayType()
        {
            return typeof(LocationType);
        }

        
        #endregion

        #region Advanced Access

		/// <summary>
		/// Retrieves the last in the list
		/// </summary>
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public LocationType LastInList
		{
			get{

				// Precondition: the list is not empty; otherwise the index is -1.
				return this[Count-1];
			}
		}
		#endregion

        public virtual string Xml
        {
            get { return EmfXMLSerializer.ToXml(this, GetType()); }
        }


        /// <summary>Deserialize an instance of LocationTypeCollection</summary>
        public static LocationTypeCollection FromXml(string Xml)
        {
            LocationTypeCollection obj = (LocationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeCollection));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Deserialize an instance of LocationTypeCollection</summary>
        public static LocationTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            LocationTypeCollection obj = (LocationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeCollection));
            // These options are stored before the fix-up pass reads the object.
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Deserialize an instance of LocationTypeCollection</summary>
        public static LocationTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static LocationTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
		
		
	}
	
	/// <summary>
	///  [ Strongly Typed XMLCollection ]
	///  XML Schema Definition - Generation Time : 23/02/2010 09:40:31  
	/// </summary>
	/// <remarks>
	///  <u><i><b>Legend</b></i></u> - Abstract [<font color="darkMagenta">Abs</font>], Array [<font color="blue">Arr</font>], Attribute [<font color="gold">Att</font>], ChoiceParent [<font color="brown">Ch</font>], 
	///  Custom [<font color="fuchsia">Cus</font>], DefaultValue [(def=)], Element [<font color="coral">Ele</font>], Enum [<font color="darkGreen">Enm</font>], Fixed [(fix=)] FlatArray [<font color="magenta">Fl</font>], 
	///  Nullable [<font color="Tomato">null</font>], Abstract [<font color="darkMagenta">Abs</font>], Obsolete [<font color="red">ob</font>], Complex Property [<font color="cornflowerBlue">Cx</font>], Internal Use [<font color="crimson">In</font>]
	/// </remarks>
	[System.Serializable]
	public class LocationTypeGPLinkCodeCollection : EmfXmlBaseCollection , System.Collections.Generic.IEnumerable<LocationTypeGPLinkCode> , IEmfComplexList
	{
		
		#region IList / System.Colllections.ICollection methods
		public virtual LocationTypeGPLinkCode this[int index] {
			get {
				
				return ((LocationTypeGPLinkCode)(List[index]));
			}
			set {
				
				List[index] = value;
			}
		}

		/// <summary>
		/// Returns an array representation of the LocationTypeGPLinkCode collection
		/// </summary>
		/// <param name="LocationTypeGPLinkCodeCollection">An instance of an LocationTypeGPLinkCode collection</param>
		/// <returns>An array of LocationTypeGPLinkCode</returns>
		public static LocationTypeGPLinkCode[] ToArray(LocationTypeGPLinkCodeCollection LocationTypeGPLinkCodeCollection) {
			
			// Null gives null, not an empty array; FromArray returns an empty collection for a
			// null array.
			if( LocationTypeGPLinkCodeCollection == null) 
				return null;
			else
				return (LocationTypeGPLinkCode[])LocationTypeGPLinkCodeCollection.InnerList.ToArray(typeof(LocationTypeGPLinkCode));
		}

		/// <summary>
		/// Converts an array of LocationTypeGPLinkCode, adds each to a new LocationTypeGPLinkCode Collection and then returns it.
		/// </summary>
		/// <param name="Array">An array of LocationTypeGPLinkCode</param>
		/// <returns>LocationTypeGPLinkCode Collection</returns>
		public static LocationTypeGPLinkCodeCollection FromArray(LocationTypeGPLinkCode[] Array) {
			LocationTypeGPLinkCodeCollection LocationTypeGPLinkCodeCollection = new LocationTypeGPLinkCodeCollection();

			// A null array still yields a new, parentless, empty collection.
			if( Array == null) 
				return LocationTypeGPLinkCodeCollection;

			for( int i = 0; i < Array.GetLength(0); i++){
				LocationTypeGPLinkCodeCollection.Add(Array[i]);
			}

			return LocationTypeGPLinkCodeCollection;
		}
		///<summary>Adds an instance of type LocationTypeGPLinkCode to the end of this LocationTypeGPLinkCode Collection.</summary>      
		public virtual int Add(LocationTypeGPLinkCode LocationTypeGPLinkCode) {
			return AddToListAndApplyFilters(LocationTypeGPLinkCode);
		}

		/// <summary>Returns an instance of type LocationTypeGPLinkCodeList.</summary>
		public virtual LocationTypeGPLinkCode Add(){

            // The new code item is parented to this list and appended without
            // AddToListAndApplyFilters.
            var LocationTypeGPLinkCodeInstance = new LocationTypeGPLinkCode(this); 
			List.Add(LocationTypeGPLinkCodeInstance);
			return LocationTypeGPLinkCodeInstance;
		}
		///<summary>Adds the elements of a LocationTypeGPLinkCode collection to the end of this LocationTypeGPLinkCode Collection.</summary>      
		public virtual void AddRange(LocationTypeGPLinkCodeCollection LocationTypeGPLinkCodeCollection) {

			IEnumerator TypeEnum = LocationTypeGPLinkCodeCollection.GetEnumerator();
            while (TypeEnum.MoveNext()) {
				LocationTypeGPLinkCode LocationTypeGPLinkCode = (LocationTypeGPLinkCode)TypeEnum.Current;
				// These items are appended without AddToListAndApplyFilters. A null source throws
				// NullReferenceException.
				List.Add(LocationTypeGPLinkCode);
			}
		}
		///<summary> Determines whether an element is in the LocationTypeGPLinkCode Collection.</summary>      
		public virtual bool Contains(LocationTypeGPLinkCode LocationTypeGPLinkCode) {
			return List.Contains(LocationTypeGPLinkCode);
		}
		///<summary>Removes an instance of type LocationTypeGPLinkCode from​ this LocationTypeGPLinkCode Collection.</summary>      
		public virtual void Remove(LocationTypeGPLinkCode LocationTypeGPLinkCode) {
			List.Remove(LocationTypeGPLinkCode);
		}
		///<summary>Inserts an instance of type LocationTypeGPLinkCode into this LocationTypeGPLinkCode Collection.​</summary>      
		public virtual void Insert(int index, LocationTypeGPLinkCode LocationTypeGPLinkCode) {
			List.Insert(index, LocationTypeGPLinkCode);
		}
		
		/// <summary>Retrieves an index within this LocationTypeGPLinkCode Collection.</summary>
		public virtual int IndexOf(LocationTypeGPLinkCode LocationTypeGPLinkCode) {
			return List.IndexOf(LocationTypeGPLinkCode);
		}
		#endregion
		
		#region IEnumerable Members

		/// <summary>
		/// Returns an enumerator that can iterate through the Custom LocationTypeGPLinkCode Collection.
		/// </summary>
		public virtual new System.Collections.Generic.IEnumerator<LocationTypeGPLinkCode> GetEnumerator() {
			// Elements are cast lazily, so a foreign entry throws InvalidCastException only when
			// reached.
			foreach (LocationTypeGPLinkCode data in InnerList) {
				yield return data;
			}
		}
		#endregion

	
#region ImplicitConstructors
		/// <summary>
		/// Will create an instance of the LocationTypeGPLinkCodeCollection class and wraps the inner collection type
		/// ArrayList. While also setting the entityNode to parentObj if provided.
		/// </summary>
		public LocationTypeGPLinkCodeCollection(IEmfXML parentObj) : base(parentObj){}

		 /// <summary>
		/// Will create an instance of the LocationTypeGPLinkCodeCollection class and wraps the inner collection type
		/// ArrayList.
		/// </summary>
		public LocationTypeGPLinkCodeCollection() : base(null){}
#endregion

		public IEmfXML AddToComplexList()
		{
			// This goes through the virtual Add(), so the created item is parented to this list,
			// just as in the other collections.
			return Add();
		}
        
        #region Virtual Array Retriever

        /// <summary>
        /// Returns the type of this array 
        /// This member should not be used directley by developers, it is here so other tools can query the object and determine
        /// how to serialize it or acceess a complex array without knowing what type they are working with.
        /// </summary>
        /// <remarks>
        /// Type = LocationTypeGPLinkCode
        ///</remarks>
        public override System.Type _GetArrayType()
        {
            return typeof(LocationTypeGPLinkCode);
        }

        
        #endregion

        #region Advanced Access

		/// <summary>
		/// Retrieves the last in the list
		/// </summary>
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public LocationTypeGPLinkCode LastInList
		{
			get{

				// The list must hold at least one item; an empty list gives index -1.
				return this[Count-1];
			}
		}
		#endregion

        public virtual string Xml
        {
            get { return EmfXMLSerializer.ToXml(this, GetType()); }
        }


        /// <summary>Deserialize an instance of LocationTypeGPLinkCodeCollection</summary>
        public static LocationTypeGPLinkCodeCollection FromXml(string Xml)
        {
            LocationTypeGPLinkCodeCollection obj = (LocationTypeGPLinkCodeCollection)EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCodeCollection));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Deserialize an instance of LocationTypeGPLinkCodeCollection</summary>
        public static LocationTypeGPLinkCodeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            LocationTypeGPLinkCodeCollection obj = (LocationTypeGPLinkCodeCollection)EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCodeCollection));
            // The options are set before _DeserializeFixParents so that they are present during
            // that call.
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Deserialize an instance of LocationTypeGPLinkCodeCollection</summary>
        public static LocationTypeGPLinkCodeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static LocationTypeGPLinkCodeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
		
		
	}
}
