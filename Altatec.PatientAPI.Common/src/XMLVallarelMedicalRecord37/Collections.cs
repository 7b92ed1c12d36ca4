namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System.Xml.Serialization; using System;
    using System.Collections;
    using System.Collections.Generic;          
    using System.Collections.ObjectModel;
    using Altatec.MessageFramework.Xml;
    using System.Xml;
    using System.Xml.Schema;

    
    /// <summary>
    /// Medical Record Type Registration collection Class
    /// </summary>
    [Serializable()]
    public class MedicalRecordTypeRegistrationEntryCollection : EmfXmlBaseCollection, IEnumerable<MedicalRecordTypeRegistrationEntry>, IEmfComplexList
    {
        /// <summary> Get MedicalRecordTypeRegistrationEntry
        /// </summary>
        public new virtual MedicalRecordTypeRegistrationEntry this[int index]
        {
            // The cast throws InvalidCastException if List holds an object of another type at this
            // index.
            get { return ((MedicalRecordTypeRegistrationEntry)(List[index]) ); }
            // The setter replaces the slot directly and does not go through
            // AddToListAndApplyFilters.
            set { List[index] = value; }
        }
        
        /// <summary>
        /// Same as collection.InnerList.ToArray(typeof(MedicalRecordTypeRegistrationEntry)), but enables the compiler to check type safety. 
        /// </summary>
        public static MedicalRecordTypeRegistrationEntry[] ToArray(MedicalRecordTypeRegistrationEntryCollection MedicalRecordTypeRegistrationEntryCollection)
                {
			if (MedicalRecordTypeRegistrationEntryCollection==null) {return null;}
			// The cast holds because ToArray(Type) returns an array of the element type it is
			// given.
			return (MedicalRecordTypeRegistrationEntry[])MedicalRecordTypeRegistrationEntryCollection.InnerList.ToArray(typeof(MedicalRecordTypeRegistrationEntry));
		}			
		
        /// <summary>
        /// Fills MedicalRecordTypeRegistrationEntryCollection from an array.
        /// </summary>
        public static MedicalRecordTypeRegistrationEntryCollection FromArray(MedicalRecordTypeRegistrationEntry[] Array)
                {
            // Built with the parameterless constructor, so no parent object is passed to the base.
            MedicalRecordTypeRegistrationEntryCollection Collection = new MedicalRecordTypeRegistrationEntryCollection();
            // A null array gives an empty collection, while ToArray gives null for a null
            // collection, so a null passed through both does not come back as null.
            if (Array==null) {return Collection;}
			
            // Each element passes through Add(entry) and so through AddToListAndApplyFilters.
            // GetLength(0) is the full length of this one-dimensional array.
            for (int i = 0; i < Array.GetLength(0); i++) { Collection.Add(Array[i]); }
            return Collection;
		}
		
		/// <summary>
        /// Add a MedicalRecordTypeRegistrationEntry.
        /// </summary>
        public virtual int Add(MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry)
                {
			return AddToListAndApplyFilters(MedicalRecordTypeRegistrationEntry);
			}		

        /// <summary>
        /// Create a new MedicalRecordTypeRegistrationEntry and add it to the 
        /// list MedicalRecordTypeRegistrationEntryCollection.
        /// </summary>
        public virtual MedicalRecordTypeRegistrationEntry Add()
                {
            // The new entry gets this collection as its constructor argument; entries passed to
            // Add(entry) are built elsewhere and do not get it here.
            MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry = new MedicalRecordTypeRegistrationEntry(this);
			// Goes straight into List, so AddToListAndApplyFilters, which Add(entry) and FromArray
			// use, is not run for entries made here.
			List.Add(MedicalRecordTypeRegistrationEntry);
			return MedicalRecordTypeRegistrationEntry;
		}
		
        /// <summary>
        /// Adds the items of one collection of type 'MedicalRecordTypeRegistrationEntryCollection' to another.
        /// </summary>
        public virtual void AddRange(MedicalRecordTypeRegistrationEntryCollection MedicalRecordTypeRegistrationEntryCollection)
                {
			// A null argument throws NullReferenceException here.
			IEnumerator en = MedicalRecordTypeRegistrationEntryCollection.GetEnumerator();
			while(en.MoveNext()) 
			{
				MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry = (MedicalRecordTypeRegistrationEntry)en.Current;
				// Entries from the other collection also go straight into List and skip
				// AddToListAndApplyFilters.
				List.Add(MedicalRecordTypeRegistrationEntry);
			}
		}
		
        /// <summary>
        /// Checks if a MedicalRecordTypeRegistrationEntry is contained in this collection.
        /// </summary>
        public virtual bool Contains(MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry)
                {
			return List.Contains(MedicalRecordTypeRegistrationEntry);
		}
		
        /// <summary>
        /// Removes a MedicalRecordTypeRegistrationEntry.
        /// </summary>
        public virtual void Remove(MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry)
                {
			List.Remove(MedicalRecordTypeRegistrationEntry);
		}

        /// <summary>
        /// Inserts a MedicalRecordTypeRegistrationEntry.
        /// </summary>
        public virtual void Insert(int index, MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry)
                {
			// Insert goes straight into List as well, so AddToListAndApplyFilters is not run.
			List.Insert(index,MedicalRecordTypeRegistrationEntry);
		}
		
        /// <summary>
        /// Returns the index of a MedicalRecordTypeRegistrationEntry, or -1.
        /// </summary>
        public virtual int IndexOf(MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry)
                {
			return List.IndexOf(MedicalRecordTypeRegistrationEntry);
		}
		
		public new virtual IEnumerator<MedicalRecordTypeRegistrationEntry> GetEnumerator() {
			// The iterator is lazy: InnerList is read as MoveNext is called, not when
			// GetEnumerator is called. This is the IEnumerable<MedicalRecordTypeRegistrationEntry>
			// implementation that foreach uses on a variable of this collection type.
			foreach (MedicalRecordTypeRegistrationEntry data in this.InnerList)
				yield return data;
		}
		
		/// <summary>
		/// parentObj is handed to the base; use this form when the collection belongs to an
		/// enclosing object.
		/// </summary>
		public MedicalRecordTypeRegistrationEntryCollection(IEmfXML parentObj):base(parentObj)
		{
		}
		
		public MedicalRecordTypeRegistrationEntryCollection():base(null)
		{
		}


	/// <summary>
	/// Satisfies IEmfComplexList by returning the entry made by Add(), so it too skips
	/// AddToListAndApplyFilters.
	/// </summary>
	public IEmfXML AddToComplexList()
	{
		return Add();
	}

	/// <summary>
	/// Must name the same type that the indexer, ToArray and the enumerator cast to.
	/// </summary>
	public override Type _GetArrayType() { return typeof(MedicalRecordTypeRegistrationEntry);}


/// <summary>
		/// Return the last item of the collection
		/// </summary>
        [XmlIgnore()]
		public MedicalRecordTypeRegistrationEntry LastInList
		{
			// For an empty collection this asks for index -1, so check Count before reading
			// LastInList.
			get { return this[Count-1]; }
		}
		#region serialize-deserialize
		/// <summary>
		/// Serializes current MedicalRecordTypeRegistrationEntryCollection object into an XML string
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml
		{
			// GetType() gives the runtime type, so a subclass is written out as itself rather than
			// as this collection type.
			get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
		}

		/// <summary>
		/// Deserializes workflow XML into an object.
		/// </summary>
        /// <param name="Xml">the string value to deserialize</param>
		/// <returns>A MedicalRecordTypeRegistrationEntryCollection object</returns>
		public static MedicalRecordTypeRegistrationEntryCollection FromXml(string Xml)
		{
			MedicalRecordTypeRegistrationEntryCollection o = (MedicalRecordTypeRegistrationEntryCollection)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeRegistrationEntryCollection));
			// Run on the collection just read, before it is handed out; the argument is null
			// because nothing encloses this collection here. If EmfXMLSerializer.FromXml gives
			// null, this line throws NullReferenceException instead of returning null.
			o._DeserializeFixParents(null);
			return o;
		}
		
		public static MedicalRecordTypeRegistrationEntryCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			MedicalRecordTypeRegistrationEntryCollection o = (MedicalRecordTypeRegistrationEntryCollection)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeRegistrationEntryCollection));
			// The options are assigned before _DeserializeFixParents runs, so they are already in
			// place during the fix-up. The single-argument FromXml never sets _AltatecOpts.
			o._AltatecOpts = xmlOptions;
			o._DeserializeFixParents(null);
			return o;
		}
		#endregion
		#region back compatibility
		/// <summary>
		/// Legacy XML is not supported; always returns null.
		/// </summary>
		/// <param name="Xml">the string to deserialize</param>
		/// <param name="xmlOptions">EmfXmlOptions</param>
		/// <returns>null</returns>
		public static MedicalRecordTypeRegistrationEntryCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		/// <summary>
		/// Like the overload with options, this always returns null, so callers need a null check.
		/// </summary>
		public static MedicalRecordTypeRegistrationEntryCollection FromLegacyXml(string Xml)
		{
			return null; 
		}


		#endregion
	}



    /// <summary>
    /// Medication Type collection Class
    /// </summary>
    [Serializable()]
    public class MedicationTypeCollection : EmfXmlBaseCollection, IEnumerable<MedicationType>, IEmfComplexList
    {
        /// <summary> Get MedicationType
        /// </summary>
        public new virtual MedicationType this[int index]
        {
            get { return ((MedicationType)(List[index]) ); }
            set { List[index] = value; }
        }
        
        /// <summary>
        /// Same as collection.InnerList.ToArray(typeof(MedicationType)), but enables the compiler to check type safety. 
        /// </summary>
        public static MedicationType[] ToArray(MedicationTypeCollection MedicationTypeCollection)
                {
			if (MedicationTypeCollection==null) {return null;}
			return (MedicationType[])MedicationTypeCollection.InnerList.ToArray(typeof(MedicationType));
		}			
		
        /// <summary>
        /// Fills MedicationTypeCollection from an array.
        /// </summary>
        public static MedicationTypeCollection FromArray(MedicationType[] Array)
                {
            MedicationTypeCollection Collection = new MedicationTypeCollection();
            // A null array gives an empty collection, though ToArray maps a null collection to
            // null.
            if (Array==null) {return Collection;}
			
            for (int i = 0; i < Array.GetLength(0); i++) { Collection.Add(Array[i]); }
            return Collection;
		}
		
		/// <summary>
        /// Add a MedicationType.
        /// </summary>
        public virtual int Add(MedicationType MedicationType)
                {
			return AddToListAndApplyFilters(MedicationType);
			}		

        /// <summary>
        /// Create a new MedicationType and add it to the 
        /// list MedicationTypeCollection.
        /// </summary>
        public virtual MedicationType Add()
                {
            MedicationType MedicationType = new MedicationType(this);
			// Goes straight into List, so AddToListAndApplyFilters, which Add(item) and FromArray
			// use, is not run here.
			List.Add(MedicationType);
			return MedicationType;
		}
		
        /// <summary>
        /// Adds the items of one collection of type 'MedicationTypeCollection' to another.
        /// </summary>
        public virtual void AddRange(MedicationTypeCollection MedicationTypeCollection)
                {
			IEnumerator en = MedicationTypeCollection.GetEnumerator();
			while(en.MoveNext()) 
			{
				MedicationType MedicationType = (MedicationType)en.Current;
				// Items from the other collection go straight into List and skip
				// AddToListAndApplyFilters. A null argument throws NullReferenceException at
				// GetEnumerator.
				List.Add(MedicationType);
			}
		}
		
        /// <summary>
        /// Checks if a MedicationType is contained in this collection.
        /// </summary>
        public virtual bool Contains(MedicationType MedicationType)
                {
			return List.Contains(MedicationType);
		}
		
        /// <summary>
        /// Removes a MedicationType.
        /// </summary>
        public virtual void Remove(MedicationType MedicationType)
                {
			List.Remove(MedicationType);
		}

        /// <summary>
        /// Inserts a MedicationType.
        /// </summary>
        public virtual void Insert(int index, MedicationType MedicationType)
                {
			List.Insert(index,MedicationType);
		}
		
        /// <summary>
        /// Returns the index of a MedicationType, or -1.
        /// </summary>
        public virtual int IndexOf(MedicationType MedicationType)
                {
			return List.IndexOf(MedicationType);
		}
		
		public new virtual IEnumerator<MedicationType> GetEnumerator() {
			foreach (MedicationType data in this.InnerList)
				yield return data;
		}
		
		public MedicationTypeCollection(IEmfXML parentObj):base(parentObj)
		{
		}
		
		public MedicationTypeCollection():base(null)
		{
		}


	/// <summary>
	/// Returns the item made by Add(), which skips AddToListAndApplyFilters.
	/// </summary>
	public IEmfXML AddToComplexList()
	{
		return Add();
	}

	public override Type _GetArrayType() { return typeof(MedicationType);}


/// <summary>
		/// Return the last item of the collection
		/// </summary>
        [XmlIgnore()]
		public MedicationType LastInList
		{
			// An empty collection asks for index -1, so check Count first.
			get { return this[Count-1]; }
		}
		#region serialize-deserialize
		/// <summary>
		/// Serializes current MedicationTypeCollection object into an XML string
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml
		{
			get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
		}

		/// <summary>
		/// Deserializes workflow XML into an object.
		/// </summary>
        /// <param name="Xml">the string value to deserialize</param>
		/// <returns>A MedicationTypeCollection object</returns>
		public static MedicationTypeCollection FromXml(string Xml)
		{
			MedicationTypeCollection o = (MedicationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeCollection));
			// A null result from EmfXMLSerializer.FromXml makes this line throw
			// NullReferenceException rather than return null.
			o._DeserializeFixParents(null);
			return o;
		}
		
		public static MedicationTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			MedicationTypeCollection o = (MedicationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeCollection));
			// Options are assigned before _DeserializeFixParents runs, so they are in place during
			// the fix-up.
			o._AltatecOpts = xmlOptions;
			o._DeserializeFixParents(null);
			return o;
		}
		#endregion
		#region back compatibility
		/// <summary>
		/// Legacy XML is not supported; always returns null.
		/// </summary>
		/// <param name="Xml">the string to deserialize</param>
		/// <param name="xmlOptions">EmfXmlOptions</param>
		/// <returns>null</returns>
		public static MedicationTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static MedicationTypeCollection FromLegacyXml(string Xml)
		{
			return null; 
		}


		#endregion
	}



    /// <summary>
    /// Mixture Item Type collection Class
    /// </summary>
    [Serializable()]
    public class MixtureItemTypeCollection : EmfXmlBaseCollection, IEnumerable<MixtureItemType>, IEmfComplexList
    {
        /// <summary> Get MixtureItemType
        /// </summary>
        public new virtual MixtureItemType this[int index]
        {
            get { return ((MixtureItemType)(List[index]) ); }
            set { List[index] = value; }
        }
        
        /// <summary>
        /// Same as collection.InnerList.ToArray(typeof(MixtureItemType)), but enables the compiler to check type safety. 
        /// </summary>
        public static MixtureItemType[] ToArray(MixtureItemTypeCollection MixtureItemTypeCollection)
                {
			if (MixtureItemTypeCollection==null) {return null;}
			return (MixtureItemType[])MixtureItemTypeCollection.InnerList.ToArray(typeof(MixtureItemType));
		}			
		
        /// <summary>
        /// Fills MixtureItemTypeCollection from an array.
        /// </summary>
        public static MixtureItemTypeCollection FromArray(MixtureItemType[] Array)
                {
            MixtureItemTypeCollection Collection = new MixtureItemTypeCollection();
            // A null array gives an empty collection, though ToArray maps a null collection to
            // null.
            if (Array==null) {return Collection;}
			
            for (int i = 0; i < Array.GetLength(0); i++) { Collection.Add(Array[i]); }
            return Collection;
		}
		
		/// <summary>
        /// Add a MixtureItemType.
        /// </summary>
        public virtual int Add(MixtureItemType MixtureItemType)
                {
			return AddToListAndApplyFilters(MixtureItemType);
			}		

        /// <summary>
        /// Create a new MixtureItemType and add it to the 
        /// list MixtureItemTypeCollection.
        /// </summary>
        public virtual MixtureItemType Add()
                {
            MixtureItemType MixtureItemType = new MixtureItemType(this);
			// Goes straight into List, so AddToListAndApplyFilters, which Add(item) and FromArray
			// use, is not run here.
			List.Add(MixtureItemType);
			return MixtureItemType;
		}
		
        /// <summary>
        /// Adds the items of one collection of type 'MixtureItemTypeCollection' to another.
        /// </summary>
        public virtual void AddRange(MixtureItemTypeCollection MixtureItemTypeCollection)
                {
			IEnumerator en = MixtureItemTypeCollection.GetEnumerator();
			while(en.MoveNext()) 
			{
				MixtureItemType MixtureItemType = (MixtureItemType)en.Current;
				// Items from the other collection skip AddToListAndApplyFilters. A null argument
				// throws NullReferenceException at GetEnumerator.
				List.Add(MixtureItemType);
			}
		}
		
        /// <summary>
        /// Checks if a MixtureItemType is contained in this collection.
        /// </summary>
        public virtual bool Contains(MixtureItemType MixtureItemType)
                {
			return List.Contains(MixtureItemType);
		}
		
        /// <summary>
        /// Removes a MixtureItemType.
        /// </summary>
        public virtual void Remove(MixtureItemType MixtureItemType)
                {
			List.Remove(MixtureItemType);
		}

        /// <summary>
        /// Inserts a MixtureItemType.
        /// </summary>
        public virtual void Insert(int index, MixtureItemType MixtureItemType)
                {
			List.Insert(index,MixtureItemType);
		}
		
        /// <summary>
        /// Returns the index of a MixtureItemType, or -1.
        /// </summary>
        public virtual int IndexOf(MixtureItemType MixtureItemType)
                {
			return List.IndexOf(MixtureItemType);
		}
		
		public new virtual IEnumerator<MixtureItemType> GetEnumerator() {
			foreach (MixtureItemType data in this.InnerList)
				yield return data;
		}
		
		public MixtureItemTypeCollection(IEmfXML parentObj):base(parentObj)
		{
		}
		
		public MixtureItemTypeCollection():base(null)
		{
		}


	/// <summary>
	/// Returns the item made by Add(), which skips AddToListAndApplyFilters.
	/// </summary>
	public IEmfXML AddToComplexList()
	{
		return Add();
	}

	public override Type _GetArrayType() { return typeof(MixtureItemType);}


/// <summary>
		/// Return the last item of the collection
		/// </summary>
        [XmlIgnore()]
		public MixtureItemType LastInList
		{
			// An empty collection asks for index -1, so check Count first.
			get { return this[Count-1]; }
		}
		#region serialize-deserialize
		/// <summary>
		/// Serializes current MixtureItemTypeCollection object into an XML string
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml
		{
			get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
		}

		/// <summary>
		/// Deserializes workflow XML into an object.
		/// </summary>
        /// <param name="Xml">the string value to deserialize</param>
		/// <returns>A MixtureItemTypeCollection object</returns>
		public static MixtureItemTypeCollection FromXml(string Xml)
		{
			MixtureItemTypeCollection o = (MixtureItemTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemTypeCollection));
			// A null result from EmfXMLSerializer.FromXml makes this line throw
			// NullReferenceException.
			o._DeserializeFixParents(null);
			return o;
		}
		
		public static MixtureItemTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			MixtureItemTypeCollection o = (MixtureItemTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemTypeCollection));
			// Options are assigned before _DeserializeFixParents runs, so they are in place during
			// the fix-up.
			o._AltatecOpts = xmlOptions;
			o._DeserializeFixParents(null);
			return o;
		}
		#endregion
		#region back compatibility
		/// <summary>
		/// Legacy XML is not supported; always returns null.
		/// </summary>
		/// <param name="Xml">the string to deserialize</param>
		/// <param name="xmlOptions">EmfXmlOptions</param>
		/// <returns>null</returns>
		public static MixtureItemTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static MixtureItemTypeCollection FromLegacyXml(string Xml)
		{
			return null; 
		}


		#endregion
	}



    /// <summary>
    /// Mixture Type Constituents collection Class
    /// </summary>
    [Serializable()]
    public class MixtureTypeConstituentsCollection : EmfXmlBaseCollection, IEnumerable<MixtureTypeConstituents>, IEmfComplexList
    {
        /// <summary> Get MixtureTypeConstituents
        /// </summary>
        public new virtual MixtureTypeConstituents this[int index]
        {
            get { return ((MixtureTypeConstituents)(List[index]) ); }
            set { List[index] = value; }
        }
        
        /// <summary>
        /// Same as collection.InnerList.ToArray(typeof(MixtureTypeConstituents)), but enables the compiler to check type safety. 
        /// </summary>
        public static MixtureTypeConstituents[] ToArray(MixtureTypeConstituentsCollection MixtureTypeConstituentsCollection)
                {
			if (MixtureTypeConstituentsCollection==null) {return null;}
			return (MixtureTypeConstituents[])MixtureTypeConstituentsCollection.InnerList.ToArray(typeof(MixtureTypeConstituents));
		}			
		
        /// <summary>
        /// Fills MixtureTypeConstituentsCollection from an array.
        /// </summary>
        public static MixtureTypeConstituentsCollection FromArray(MixtureTypeConstituents[] Array)
                {
            MixtureTypeConstituentsCollection Collection = new MixtureTypeConstituentsCollection();
            // A null array gives an empty collection, though ToArray maps a null collection to
            // null.
            if (Array==null) {return Collection;}
			
            for (int i = 0; i < Array.GetLength(0); i++) { Collection.Add(Array[i]); }
            return Collection;
		}
		
		/// <summary>
        /// Add a MixtureTypeConstituents.
        /// </summary>
        public virtual int Add(MixtureTypeConstituents MixtureTypeConstituents)
                {
			return AddToListAndApplyFilters(MixtureTypeConstituents);
			}		

        /// <summary>
        /// Create a new MixtureTypeConstituents and add it to the 
        /// list MixtureTypeConstituentsCollection.
        /// </summary>
        public virtual MixtureTypeConstituents Add()
                {
            MixtureTypeConstituents MixtureTypeConstituents = new MixtureTypeConstituents(this);
			// Goes straight into List, so AddToListAndApplyFilters, which Add(item) and FromArray
			// use, is not run here.
			List.Add(MixtureTypeConstituents);
			return MixtureTypeConstituents;
		}
		
        /// <summary>
        /// Adds the items of one collection of type 'MixtureTypeConstituentsCollection' to another.
        /// </summary>
        public virtual void AddRange(MixtureTypeConstituentsCollection MixtureTypeConstituentsCollection)
                {
			IEnumerator en = MixtureTypeConstituentsCollection.GetEnumerator();
			while(en.MoveNext()) 
			{
				MixtureTypeConstituents MixtureTypeConstituents = (MixtureTypeConstituents)en.Current;
				// Items from the other collection skip AddToListAndApplyFilters. A null argument
				// throws NullReferenceException at GetEnumerator.
				List.Add(MixtureTypeConstituents);
			}
		}
		
        /// <summary>
        /// Checks if a MixtureTypeConstituents is contained in this collection.
        /// </summary>
        public virtual bool Contains(MixtureTypeConstituents MixtureTypeConstituents)
                {
			return List.Contains(MixtureTypeConstituents);
		}
		
        /// <summary>
        /// Removes a MixtureTypeConstituents.
        /// </summary>
        public virtual void Remove(MixtureTypeConstituents MixtureTypeConstituents)
                {
			List.Remove(MixtureTypeConstituents);
		}

        /// <summary>
        /// Inserts a MixtureTypeConstituents.
        /// </summary>
        public virtual void Insert(int index, MixtureTypeConstituents MixtureTypeConstituents)
                {
			List.Insert(index,MixtureTypeConstituents);
		}
		
        /// <summary>
        /// Returns the index of a MixtureTypeConstituents, or -1.
        /// </summary>
        public virtual int IndexOf(MixtureTypeConstituents MixtureTypeConstituents)
                {
			return List.IndexOf(MixtureTypeConstituents);
		}
		
		public new virtual IEnumerator<MixtureTypeConstituents> GetEnumerator() {
			foreach (MixtureTypeConstituents data in this.InnerList)
				yield return data;
		}
		
		public MixtureTypeConstituentsCollection(IEmfXML parentObj):base(parentObj)
		{
		}
		
		public MixtureTypeConstituentsCollection():base(null)
		{
		}


	/// <summary>
	/// Returns the item made by Add(), which skips AddToListAndApplyFilters.
	/// </summary>
	public IEmfXML AddToComplexList()
	{
		return Add();
	}

	public override Type _GetArrayType() { return typeof(MixtureTypeConstituents);}


/// <summary>
		/// Return the last item of the collection
		/// </summary>
        [XmlIgnore()]
		public MixtureTypeConstituents LastInList
		{
			// An empty collection asks for index -1, so check Count first.
			get { return this[Count-1]; }
		}
		#region serialize-deserialize
		/// <summary>
		/// Serializes current MixtureTypeConstituentsCollection object into an XML string
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml
		{
			get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
		}

		/// <summary>
		/// Deserializes workflow XML into an object.
		/// </summary>
        /// <param name="Xml">the string value to deserialize</param>
		/// <returns>A MixtureTypeConstituentsCollection object</returns>
		public static MixtureTypeConstituentsCollection FromXml(string Xml)
		{
			MixtureTypeConstituentsCollection o = (MixtureTypeConstituentsCollection)EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituentsCollection));
			// A null result from EmfXMLSerializer.FromXml makes this line throw
			// NullReferenceException.
			o._DeserializeFixParents(null);
			return o;
		}
		
		public static MixtureTypeConstituentsCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			MixtureTypeConstituentsCollection o = (MixtureTypeConstituentsCollection)EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituentsCollection));
			// Options are assigned before _DeserializeFixParents runs, so they are in place during
			// the fix-up.
			o._AltatecOpts = xmlOptions;
			o._DeserializeFixParents(null);
			return o;
		}
		#endregion
		#region back compatibility
		/// <summary>
		/// Legacy XML is not supported; always returns null.
		/// </summary>
		/// <param name="Xml">the string to deserialize</param>
		/// <param name="xmlOptions">EmfXmlOptions</param>
		/// <returns>null</returns>
		public static MixtureTypeConstituentsCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static MixtureTypeConstituentsCollection FromLegacyXml(string Xml)
		{
			return null; 
		}


		#endregion
	}



    /// <summary>
    /// Note Type collection Class
    /// </summary>
    [Serializable()]
    public class NoteTypeCollection : EmfXmlBaseCollection, IEnumerable<NoteType>, IEmfComplexList
    {
        /// <summary> Get NoteType
        /// </summary>
        public new virtual NoteType this[int index]
        {
            get { return ((NoteType)(List[index]) ); }
            set { List[index] = value; }
        }
        
        /// <summary>
        /// Same as collection.InnerList.ToArray(typeof(NoteType)), but enables the compiler to check type safety. 
        /// </summary>
        public static NoteType[] ToArray(NoteTypeCollection NoteTypeCollection)
                {
			if (NoteTypeCollection==null) {return null;}
			return (NoteType[])NoteTypeCollection.InnerList.ToArray(typeof(NoteType));
		}			
		
        /// <summary>
        /// Fills NoteTypeCollection from an array.
        /// </summary>
        public static NoteTypeCollection FromArray(NoteType[] Array)
                {
            NoteTypeCollection Collection = new NoteTypeCollection();
            // A null array gives an empty collection, though ToArray maps a null collection to
            // null.
            if (Array==null) {return Collection;}
			
            for (int i = 0; i < Array.GetLength(0); i++) { Collection.Add(Array[i]); }
            return Collection;
		}
		
		/// <summary>
        /// Add a NoteType.
        /// </summary>
        public virtual int Add(NoteType NoteType)
                {
			return AddToListAndApplyFilters(NoteType);
			}		

        /// <summary>
        /// Create a new NoteType and add it to the 
        /// list NoteTypeCollection.
        /// </summary>
        public virtual NoteType Add()
                {
            NoteType NoteType = new NoteType(this);
			// Goes straight into List, so AddToListAndApplyFilters, which Add(item) and FromArray
			// use, is not run here.
			List.Add(NoteType);
			return NoteType;
		}
		
        /// <summary>
        /// Adds the items of one collection of type 'NoteTypeCollection' to another.
        /// </summary>
        public virtual void AddRange(NoteTypeCollection NoteTypeCollection)
                {
			IEnumerator en = NoteTypeCollection.GetEnumerator();
			while(en.MoveNext()) 
			{
				NoteType NoteType = (NoteType)en.Current;
				// Items from the other collection skip AddToListAndApplyFilters. A null argument
				// throws NullReferenceException at GetEnumerator.
				List.Add(NoteType);
			}
		}
		
        /// <summary>
        /// Checks if a NoteType is contained in this collection.
        /// </summary>
        public virtual bool Contains(NoteType NoteType)
                {
			return List.Contains(NoteType);
		}
		
        /// <summary>
        /// Removes a NoteType.
        /// </summary>
        public virtual void Remove(NoteType NoteType)
                {
			List.Remove(NoteType);
		}

        /// <summary>
        /// Inserts a NoteType.
        /// </summary>
        public virtual void Insert(int index, NoteType NoteType)
                {
			List.Insert(index,NoteType);
		}
		
        /// <summary>
        /// Returns the index of a NoteType, or -1.
        /// </summary>
        public virtual int IndexOf(NoteType NoteType)
                {
			return List.IndexOf(NoteType);
		}
		
		public new virtual IEnumerator<NoteType> GetEnumerator() {
			foreach (NoteType data in this.InnerList)
				yield return data;
		}
		
		public NoteTypeCollection(IEmfXML parentObj):base(parentObj)
		{
		}
		
		public NoteTypeCollection():base(null)
		{
		}


	/// <summary>
	/// Returns the item made by Add(), which skips AddToListAndApplyFilters.
	/// </summary>
	public IEmfXML AddToComplexList()
	{
		return Add();
	}

	public override Type _GetArrayType() { return typeof(NoteType);}


/// <summary>
		/// Return the last item of the collection
		/// </summary>
        [XmlIgnore()]
		public NoteType LastInList
		{
			// An empty collection asks for index -1, so check Count first.
			get { return this[Count-1]; }
		}
		#region serialize-deserialize
		/// <summary>
		/// Serializes current NoteTypeCollection object into an XML string
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml
		{
			get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
		}

		/// <summary>
		/// Deserializes workflow XML into an object.
		/// </summary>
        /// <param name="Xml">the string value to deserialize</param>
		/// <returns>A NoteTypeCollection object</returns>
		public static NoteTypeCollection FromXml(string Xml)
		{
			NoteTypeCollection o = (NoteTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(NoteTypeCollection));
			// A null result from EmfXMLSerializer.FromXml makes this line throw
			// NullReferenceException.
			o._DeserializeFixParents(null);
			return o;
		}
		
		public static NoteTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			NoteTypeCollection o = (NoteTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(NoteTypeCollection));
			// Options are assigned before _DeserializeFixParents runs, so they are in place during
			// the fix-up.
			o._AltatecOpts = xmlOptions;
			o._DeserializeFixParents(null);
			return o;
		}
		#endregion
		#region back compatibility
		/// <summary>
		/// Legacy XML is not supported; always returns null.
		/// </summary>
		/// <param name="Xml">the string to deserialize</param>
		/// <param name="xmlOptions">EmfXmlOptions</param>
		/// <returns>null</returns>
		public static NoteTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static NoteTypeCollection FromLegacyXml(string Xml)
		{
			return null; 
		}


		#endregion
	}



    /// <summary>
    /// Pathology Investigation Type collection Class
    /// </summary>
    [Serializable()]
    public class PathologyInvestigationTypeCollection : EmfXmlBaseCollection, IEnumerable<PathologyInvestigationType>, IEmfComplexList
    {
        /// <summary> Get PathologyInvestigationType
        /// </summary>
        public new virtual PathologyInvestigationType this[int index]
        {
            get { return ((PathologyInvestigationType)(List[index]) ); }
            set { List[index] = value; }
        }
        
        /// <summary>
        /// Same as collection.InnerList.ToArray(typeof(PathologyInvestigationType)), but enables the compiler to check type safety. 
        /// </summary>
        public static PathologyInvestigationType[] ToArray(PathologyInvestigationTypeCollection PathologyInvestigationTypeCollection)
                {
			if (PathologyInvestigationTypeCollection==null) {return null;}
			return (PathologyInvestigationType[])PathologyInvestigationTypeCollection.InnerList.ToArray(typeof(PathologyInvestigationType));
		}			
		
        /// <summary>
        /// Fills PathologyInvestigationTypeCollection from an array.
        /// </summary>
        public static PathologyInvestigationTypeCollection FromArray(PathologyInvestigationType[] Array)
                {
            PathologyInvestigationTypeCollection Collection = new PathologyInvestigationTypeCollection();
            // A null array gives an empty collection, though ToArray maps a null collection to
            // null.
            if (Array==null) {return Collection;}
			
            for (int i = 0; i < Array.GetLength(0); i++) { Collection.Add(Array[i]); }
            return Collection;
		}
		
		/// <summary>
        /// Add a PathologyInvestigationType.
        /// </summary>
        public virtual int Add(PathologyInvestigationType PathologyInvestigationType)
                {
			return AddToListAndApplyFilters(PathologyInvestigationType);
			}		

        /// <summary>
        /// Create a new PathologyInvestigationType and add it to the 
        /// list PathologyInvestigationTypeCollection.
        /// </summary>
        public virtual PathologyInvestigationType Add()
                {
            PathologyInvestigationType PathologyInvestigationType = new PathologyInvestigationType(this);
			// Goes straight into List, so AddToListAndApplyFilters, which Add(item) and FromArray
			// use, is not run here.
			List.Add(PathologyInvestigationType);
			return PathologyInvestigationType;
		}
		
        /// <summary>
        /// Adds the items of one collection of type 'PathologyInvestigationTypeCollection' to another.
        /// </summary>
        public virtual void AddRange(PathologyInvestigationTypeCollection PathologyInvestigationTypeCollection)
                {
			IEnumerator en = PathologyInvestigationTypeCollection.GetEnumerator();
			while(en.MoveNext()) 
			{
				PathologyInvestigationType PathologyInvestigationType = (PathologyInvestigationType)en.Current;
				// Items from the other collection skip AddToListAndApplyFilters. A null argument
				// throws NullReferenceException at GetEnumerator.
				List.Add(PathologyInvestigationType);
			}
		}
		
        /// <summary>
        /// Checks if a PathologyInvestigationType is contained in this collection.
        /// </summary>
        public virtual bool Contains(PathologyInvestigationType PathologyInvestigationType)
                {
			return List.Contains(PathologyInvestigationType);
		}
		
        /// <summary>
        /// Removes a PathologyInvestigationType.
        /// </summary>
        public virtual void Remove(PathologyInvestigationType PathologyInvestigationType)
                {
			List.Remove(PathologyInvestigationType);
		}

        /// <summary>
        /// Inserts a PathologyInvestigationType.
        /// </summary>
        public virtual void Insert(int index, PathologyInvestigationType PathologyInvestigationType)
                {
			List.Insert(index,PathologyInvestigationType);
		}
		
        /// <summary>
        /// Returns the index of a PathologyInvestigationType, or -1.
        /// </summary>
        public virtual int IndexOf(PathologyInvestigationType PathologyInvestigationType)
                {
			return List.IndexOf(PathologyInvestigationType);
		}
		
		public new virtual IEnumerator<PathologyInvestigationType> GetEnumerator() {
			foreach (PathologyInvestigationType data in this.InnerList)
				yield return data;
		}
		
		public PathologyInvestigationTypeCollection(IEmfXML parentObj):base(parentObj)
		{
		}
		
		public PathologyInvestigationTypeCollection():base(null)
		{
		}


	/// <summary>
	/// Returns the item made by Add(), which skips AddToListAndApplyFilters.
	/// </summary>
	public IEmfXML AddToComplexList()
	{
		return Add();
	}

	public override Type _GetArrayType() { return typeof(PathologyInvestigationType);}


/// <summary>
		/// Return the last item of the collection
		/// </summary>
        [XmlIgnore()]
		public PathologyInvestigationType LastInList
		{
			// An empty collection asks for index -1, so check Count first.
			get { return this[Count-1]; }
		}
		#region serialize-deserialize
		/// <summary>
		/// Serializes current PathologyInvestigationTypeCollection object into an XML string
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml
		{
			get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
		}

		/// <summary>
		/// Deserializes workflow XML into an object.
		/// </summary>
        /// <param name="Xml">the string value to deserialize</param>
		/// <returns>A PathologyInvestigationTypeCollection object</returns>
		public static PathologyInvestigationTypeCollection FromXml(string Xml)
		{
			PathologyInvestigationTypeCollection o = (PathologyInvestigationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationTypeCollection));
			// A null result from EmfXMLSerializer.FromXml makes this line throw
			// NullReferenceException.
			o._DeserializeFixParents(null);
			return o;
		}
		
		public static PathologyInvestigationTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			PathologyInvestigationTypeCollection o = (PathologyInvestigationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationTypeCollection));
			// Options are assigned before _DeserializeFixParents runs, so they are in place during
			// the fix-up.
			o._AltatecOpts = xmlOptions;
			o._DeserializeFixParents(null);
			return o;
		}
		#endregion
		#region back compatibility
		/// <summary>
		/// Legacy XML is not supported; always returns null.
		/// </summary>
		/// <param name="Xml">the string to deserialize</param>
		/// <param name="xmlOptions">EmfXmlOptions</param>
		/// <returns>null</returns>
		public static PathologyInvestigationTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}

		public static PathologyInvestigationTypeCollection FromLegacyXml(string Xml)
		{
			return null; 
		}


		#endregion
	}

} // end of namespace
