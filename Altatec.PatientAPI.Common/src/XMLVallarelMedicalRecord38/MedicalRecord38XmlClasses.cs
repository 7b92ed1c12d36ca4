namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
  [System.Serializable()]
  public class DiaryTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList {
    /// <summary>
    /// Implement the indexer of Microsoft CollectionBase.
    /// </summary>
    public virtual DiaryType this[int index] {
      get { return (DiaryType)(List[index]); }
      set { List[index] = value; }
    }
    /// <summary>
    /// Implement a 'Shared' (aka 'Static') method to create an array of the type This class contains.
    /// </summary>
    public static DiaryType[] ToArray(DiaryTypeCollection DiaryTypeCollection) {
      if (DiaryTypeCollection == null) return null;
      return (DiaryType[])DiaryTypeCollection.InnerList.ToArray(typeof(DiaryType));
    }
    /// <summary>
    /// Implement a 'Shared' (aka 'Static') method to create a This object from an array DiaryType.
    /// </summary>
    public static DiaryTypeCollection FromArray(DiaryType[] Array) {
      DiaryTypeCollection DiaryTypeCollection = new DiaryTypeCollection();
      if (Array == null) return DiaryTypeCollection;
      for(int k = 0; k < Array.GetLength(0); k++) {
        DiaryTypeCollection.Add(Array[k]);
      }
      return DiaryTypeCollection;
    }
    /// <summary>
    /// Implement an 'Add' method, that matches the signature of Microsoft CollectionBase.Add.
    /// </summary>
    public virtual int Add(DiaryType DiaryType) {
      return AddToListAndApplyFilters(DiaryType);
    }
    /// <summary>
    /// Create a new element of the given type and add it.
    /// </summary>
    public virtual DiaryType Add() {
      DiaryType DiaryType = new DiaryType(this);
      List.Add(DiaryType);
      return DiaryType;
    }
    /// <summary>
    /// Implement up a AddRange method that works with remoting.
    /// </summary>
    public virtual void AddRange(DiaryTypeCollection DiaryTypeCollection) {
      System.Collections.IEnumerator enumerator = DiaryTypeCollection.GetEnumerator();
      while(enumerator.MoveNext()) {
        DiaryType element = (DiaryType)enumerator.Current;
        List.Add(element);
      }
    }
    /// <summary>
    /// Implement the Microsoft Contains method.
    /// </summary>
    public virtual bool Contains(DiaryType DiaryType) {
      return List.Contains(DiaryType);
    }
    /// <summary>
    /// Implement the Microsoft Remove method.
    /// </summary>
    public virtual void Remove(DiaryType DiaryType) {
      List.Remove(DiaryType);
    }
    /// <summary>
    /// Implement the Microsoft Insert method.
    /// </summary>
    public virtual void Insert(int index, DiaryType DiaryType) {
      List.Insert(index, DiaryType);
    }
    /// <summary>
    /// Implement the Microsoft IndexOf method.
    /// </summary>
    public virtual int IndexOf(DiaryType DiaryType) {
      return List.IndexOf(DiaryType);
    }
    /// <summary>
    /// Get an enumerator.
    /// </summary>
    public virtual DiaryTypeCollection.Enumerator GetEnumerator() {
      return new DiaryTypeCollection.Enumerator(this);
    }
    public DiaryTypeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
    }
    public DiaryTypeCollection() : base(null) {
    }
    public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
      return this.Add();
    }
    public override System.Type _GetArrayType() {
      return typeof(DiaryType);
    }
    /// <summary>
    /// This XML property executes altatec-style serialization on the instance and returns a string of XML.
    /// </summary>
    public virtual string Xml {
      get {
        return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
      }
    }
    /// <summary>
    /// Create a new DiaryTypeCollection object and deserialize the XML implied by data argument into it.
    /// </summary>
    public static DiaryTypeCollection FromXml(string Xml) {
      DiaryTypeCollection retVal = (DiaryTypeCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DiaryTypeCollection));
  retVal._DeserializeFixParents(null);
      return retVal;
    }
    /// <summary>
    /// Create a new DiaryTypeCollection object and deserialize the XML implied by data argument into it.
    /// </summary>
    public static DiaryTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
      DiaryTypeCollection retVal = (DiaryTypeCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DiaryTypeCollection));
      retVal._AltatecOpts = xmlOptions;
  retVal._DeserializeFixParents(null);
      return retVal;
    }
    /// <summary>
    /// The legacy Xml format is not supported for this collection; always returns null.
    /// </summary>
    public static DiaryTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
      return null;
    }
    /// <summary>
    /// The legacy Xml format is not supported for this collection; always returns null.
    /// </summary>
    public static DiaryTypeCollection FromLegacyXml(string Xml) {
      return null;
    }
    /// <summary>
    /// Implement strongly typed GetEnumerator.
    /// </summary>
    public class Enumerator : System.Collections.IEnumerator {
     /// <summary>
     /// Enumerator for collection class.
     /// </summary>
     private System.Collections.IEnumerator _enumerator;
     public Enumerator(DiaryTypeCollection Collection) {
       _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
     }
      public virtual DiaryType Current {
        get {
          return (DiaryType)(_enumerator.Current);
        }
     }
     object System.Collections.IEnumerator.Current {
       get {
          return this.Current;
        }
      }
      public virtual void Reset() {
        _enumerator.Reset();
      }
      public virtual bool MoveNext() {
        return _enumerator.MoveNext();
      }
    }
  }

  [System.Serializable()]
  public class EDICommentCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList {
    /// <summary>
    /// Implement the indexer of Microsoft CollectionBase.
    /// </summary>
    public virtual EDIComment this[int index] {
      get { return (EDIComment)(List[index]); }
      set { List[index] = value; }
    }
    /// <summary>
    /// Implement a 'Shared' (aka 'Static') method to create an array of the type This class contains.
    /// </summary>
    public static EDIComment[] ToArray(EDICommentCollection EDICommentCollection) {
      if (EDICommentCollection == null) return null;
      return (EDIComment[])EDICommentCollection.InnerList.ToArray(typeof(EDIComment));
    }
    /// <summary>
    /// Implement a 'Shared' (aka 'Static') method to create a This object from an array EDIComment.
    /// </summary>
    public static EDICommentCollection FromArray(EDIComment[] Array) {
      EDICommentCollection EDICommentCollection = new EDICommentCollection();
      if (Array == null) return EDICommentCollection;
      for(int k = 0; k < Array.GetLength(0); k++) {
        EDICommentCollection.Add(Array[k]);
      }
      return EDICommentCollection;
    }
    /// <summary>
    /// Implement an 'Add' method, that matches the signature of Microsoft CollectionBase.Add.
    /// </summary>
    public virtual int Add(EDIComment EDIComment) {
      return AddToListAndApplyFilters(EDIComment);
    }
    /// <summary>
    /// Create a new element of the given type and add it.
    /// </summary>
    public virtual EDIComment Add() {
      EDIComment EDIComment = new EDIComment(this);
      List.Add(EDIComment);
      return EDIComment;
    }
    /// <summary>
    /// Implement up a AddRange method that works with remoting.
    /// </summary>
    public virtual void AddRange(EDICommentCollection EDICommentCollection) {
      System.Collections.IEnumerator enumerator = EDICommentCollection.GetEnumerator();
      while(enumerator.MoveNext()) {
        EDIComment element = (EDIComment)enumerator.Current;
        List.Add(element);
      }
    }
    /// <summary>
    /// Implement the Microsoft Contains method.
    /// </summary>
    public virtual bool Contains(EDIComment EDIComment) {
      return List.Contains(EDIComment);
    }
    /// <summary>
    /// Implement the Microsoft Remove method.
    /// </summary>
    public virtual void Remove(EDIComment EDIComment) {
      List.Remove(EDIComment);
    }
    /// <summary>
    /// Implement the Microsoft Insert method.
    /// </summary>
    public virtual void Insert(int index, EDIComment EDIComment) {
      List.Insert(index, EDIComment);
    }
    /// <summary>
    /// Implement the Microsoft IndexOf method.
    /// </summary>
    public virtual int IndexOf(EDIComment EDIComment) {
      return List.IndexOf(EDIComment);
    }
    /// <summary>
    /// Get an enumerator.
    /// </summary>
    public virtual EDICommentCollection.Enumerator GetEnumerator() {
      return new EDICommentCollection.Enumerator(this);
    }
    public EDICommentCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
    }
    public EDICommentCollection() : base(null) {
    }
    public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
      return this.Add();
    }
    public override System.Type _GetArrayType() {
      return typeof(EDIComment);
    }
    /// <summary>
    /// This XML property executes altatec-style serialization on the instance and returns a string of XML.
    /// </summary>
    public virtual string Xml {
      get {
        return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
      }
    }
    /// <summary>
    /// Create a new EDICommentCollection object and deserialize the XML implied by data argument into it.
    /// </summary>
    public static EDICommentCollection FromXml(string Xml) {
      EDICommentCollection retVal = (EDICommentCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDICommentCollection));
  retVal._DeserializeFixParents(null);
      return retVal;
    }
    /// <summary>
    /// Create a new EDICommentCollection object and deserialize the XML implied by data argument into it.
    /// </summary>
    public static EDICommentCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
      EDICommentCollection retVal = (EDICommentCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDICommentCollection));
      retVal._AltatecOpts = xmlOptions;
  retVal._DeserializeFixParents(null);
      return retVal;
    }
    /// <summary>
    /// The legacy Xml format is not supported for this collection; always returns null.
    /// </summary>
    public static EDICommentCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
      return null;
    }
    /// <summary>
    /// The legacy Xml format is not supported for this collection; always returns null.
    /// </summary>
    public static EDICommentCollection FromLegacyXml(string Xml) {
      return null;
    }
    /// <summary>
    /// Implement strongly typed GetEnumerator.
    /// </summary>
    public class Enumerator : System.Collections.IEnumerator {
     /// <summary>
     /// Enumerator for collection class.
     /// </summary>
     private System.Collections.IEnumerator _enumerator;
     public Enumerator(EDICommentCollection Collection) {
       _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
     }
      public virtual EDIComment Current {
        get {
          return (EDIComment)(_enumerator.Current);
        }
     }
     object System.Collections.IEnumerator.Current {
       get {
          return this.Current;
        }
      }
      public virtual void Reset() {
        _enumerator.Reset();
      }
      public virtual bool MoveNext() {
        return _enumerator.MoveNext();
      }
    }
  }

  [System.Serializable()]
  public class EDIOrderTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList {
    /// <summary>
    /// Implement the indexer of Microsoft CollectionBase.
    /// </summary>
    public virtual EDIOrderType this[int index] {
      get { return (EDIOrderType)(List[index]); }
      set { List[index] = value; }
    }
    /// <summary>
    /// Implement a 'Shared' (aka 'Static') method to create an array of the type This class contains.
    /// </summary>
    public static EDIOrderType[] ToArray(EDIOrderTypeCollection EDIOrderTypeCollection) {
      if (EDIOrderTypeCollection == null) return null;
      return (EDIOrderType[])EDIOrderTypeCollection.InnerList.ToArray(typeof(EDIOrderType));
    }
    /// <summary>
    /// Implement a 'Shared' (aka 'Static') method to create a This object from an array EDIOrderType.
    /// </summary>
    public static EDIOrderTypeCollection FromArray(EDIOrderType[] Array) {
      EDIOrderTypeCollection EDIOrderTypeCollection = new EDIOrderTypeCollection();
      if (Array == null) return EDIOrderTypeCollection;
      for(int k = 0; k < Array.GetLength(0); k++) {
        EDIOrderTypeCollection.Add(Array[k]);
      }
      return EDIOrderTypeCollection;
    }
    /// <summary>
    /// Implement an 'Add' method, that matches the signature of Microsoft CollectionBase.Add.
    /// </summary>
    public virtual int Add(EDIOrderType EDIOrderType) {
      return AddToListAndApplyFilters(EDIOrderType);
    }
    /// <summary>
    /// Create a new element of the given type and add it.
    /// </summary>
    public virtual EDIOrderType Add() {
      EDIOrderType EDIOrderType = new EDIOrderType(this);
      List.Add(EDIOrderType);
      return EDIOrderType;
    }
    /// <summary>
    /// Implement up a AddRange method that works with remoting.
    /// </summary>
    public virtual void AddRange(EDIOrderTypeCollection EDIOrderTypeCollection) {
      System.Collections.IEnumerator enumerator = EDIOrderTypeCollection.GetEnumerator();
      while(enumerator.MoveNext()) {
        EDIOrderType element = (EDIOrderType)enumerator.Current;
        List.Add(element);
      }
    }
    /// <summary>
    /// Implement the Microsoft Contains method.
    /// </summary>
    public virtual bool Contains(EDIOrderType EDIOrderType) {
      return List.Contains(EDIOrderType);
    }
    /// <summary>
    /// Implement the Microsoft Remove method.
    /// </summary>
    public virtual void Remove(EDIOrderType EDIOrderType) {
      List.Remove(EDIOrderType);
    }
    /// <summary>
    /// Implement the Microsoft Insert method.
    /// </summary>
    public virtual void Insert(int index, EDIOrderType EDIOrderType) {
      List.Insert(index, EDIOrderType);
    }
    /// <summary>
    /// Implement the Microsoft IndexOf method.
    /// </summary>
    public virtual int IndexOf(EDIOrderType EDIOrderType) {
      return List.IndexOf(EDIOrderType);
    }
    /// <summary>
    /// Get an enumerator.
    /// </summary>
    public virtual EDIOrderTypeCollection.Enumerator GetEnumerator() {
      return new EDIOrderTypeCollection.Enumerator(this);
    }
    public EDIOrderTypeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
    }
    public EDIOrderTypeCollection() : base(null) {
    }
    public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
      return this.Add();
    }
    public override System.Type _GetArrayType() {
      return typeof(EDIOrderType);
    }
    /// <summary>
    /// This XML property executes altatec-style serialization on the instance and returns a string of XML.
    /// </summary>
    public virtual string Xml {
      get {
        return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
      }
    }
    /// <summary>
    /// Create a new EDIOrderTypeCollection object and deserialize the XML implied by data argument into it.
    /// </summary>
    public static EDIOrderTypeCollection FromXml(string Xml) {
      EDIOrderTypeCollection retVal = (EDIOrderTypeCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderTypeCollection));
  retVal._DeserializeFixParents(null);
      return retVal;
    }
    /// <summary>
    /// Create a new EDIOrderTypeCollection object and deserialize the XML implied by data argument into it.
    /// </summary>
    public static EDIOrderTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
      EDIOrderTypeCollection retVal = (EDIOrderTypeCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderTypeCollection));
      retVal._AltatecOpts = xmlOptions;
  retVal._DeserializeFixParents(null);
      return retVal;
    }
    /// <summary>
    /// The legacy Xml format is not supported for this collection; always returns null.
    /// </summary>
    public static EDIOrderTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
      return null;
    }
    /// <summary>
    /// The legacy Xml format is not supported for this collection; always returns null.
    /// </summary>
    public static EDIOrderTypeCollection FromLegacyXml(string Xml) {
      return null;
    }
    /// <summary>
    /// Implement strongly typed GetEnumerator.
    /// </summary>
    public class Enumerator : System.Collections.IEnumerator {
     /// <summary>
     /// Enumerator for collection class.
     /// </summary>
     private System.Collections.IEnumerator _enumerator;
     public Enumerator(EDIOrderTypeCollection Collection) {
       _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
     }
      public virtual EDIOrderType Current {
        get {
          return (EDIOrderType)(_enumerator.Current);
        }
     }
     object System.Collections.IEnumerator.Current {
       get {
          return this.Current;
        }
      }
      public virtual void Reset() {
        _enumerator.Reset();
      }
      public virtual bool MoveNext() {
        return _enumerator.MoveNext();
      }
    }
  }

  [System.Serializable()]
  public class ElementListTypeConsultationElementCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList {
    /// <summary>
    /// Implement the indexer of Microsoft CollectionBase.
    /// </summary>
    public virtual ElementListTypeConsultationElement this[int index] {
      get { return (ElementListTypeConsultationElement)(List[index]); }
      set { List[index] = value; }
    }
    /// <summary>
    /// Implement a 'Shared' (aka 'Static') method to create an array of the type This class contains.
    /// </summary>
    public static ElementListTypeConsultationElement[] ToArray(ElementListTypeConsultationElementCollection ElementListTypeConsultationElementCollection) {
      if (ElementListTypeConsultationElementCollection == null) return null;
      return (ElementListTypeConsultationElement[])ElementListTypeConsultationElementCollection.InnerList.ToArray(typeof(ElementListTypeConsultationElement));
    }
    /// <summary>
    /// Implement a 'Shared' (aka 'Static') method to create a This object from an array ElementListTypeConsultationElement.
    /// </summary>
    public static ElementListTypeConsultationElementCollection FromArray(ElementListTypeConsultationElement[] Array) {
      ElementListTypeConsultationElementCollection ElementListTypeConsultationElementCollection = new ElementListTypeConsultationElementCollection();
      if (Array == null) return ElementListTypeConsultationElementCollection;
      for(int k = 0; k < Array.GetLength(0); k++) {
        ElementListTypeConsultationElementCollection.Add(Array[k]);
      }
      return ElementListTypeConsultationElementCollection;
    }
    /// <summary>
    /// Implement an 'Add' method, that matches the signature of Microsoft CollectionBase.Add.
    /// </summary>
    public virtual int Add(ElementListTypeConsultationElement ElementListTypeConsultationElement) {
      return AddToListAndApplyFilters(ElementListTypeConsultationElement);
    }
    /// <summary>
    /// Create a new element of the given type and add it.
    /// </summary>
    public virtual ElementListTypeConsultationElement Add() {
      ElementListTypeConsultationElement ElementListTypeConsultationElement = new ElementListTypeConsultationElement(this);
      List.Add(ElementListTypeConsultationElement);
      return ElementListTypeConsultationElement;
    }
    /// <summary>
    /// Implement up a AddRange method that works with remoting.
    /// </summary>
    public virtual void AddRange(ElementListTypeConsultationElementCollection ElementListTypeConsultationElementCollection) {
      System.Collections.IEnumerator enumerator = ElementListTypeConsultationElementCollection.GetEnumerator();
      while(enumerator.MoveNext()) {
        ElementListTypeConsultationElement element = (ElementListTypeConsultationElement)enumerator.Current;
        List.Add(element);
      }
    }
    /// <summary>
    /// Implement the Microsoft Contains method.
    /// </summary>
    public virtual bool Contains(ElementListTypeConsultationElement ElementListTypeConsultationElement) {
      return List.Contains(ElementListTypeConsultationElement);
    }
    /// <summary>
    /// Implement the Microsoft Remove method.
    /// </summary>
    public virtual void Remove(ElementListTypeConsultationElement ElementListTypeConsultationElement) {
      List.Remove(ElementListTypeConsultationElement);
    }
    /// <summary>
    /// Implement the Microsoft Insert method.
    /// </summary>
    public virtual void Insert(int index, ElementListTypeConsultationElement ElementListTypeConsultationElement) {
      List.Insert(index, ElementListTypeConsultationElement);
    }
    /// <summary>
    /// Implement the Microsoft IndexOf method.
    /// </summary>
    public virtual int IndexOf(ElementListTypeConsultationElement ElementListTypeConsultationElement) {
      return List.IndexOf(ElementListTypeConsultationElement);
    }
    /// <summary>
    /// Get an enumerator.
    /// </summary>
    public virtual ElementListTypeConsultationElementCollection.Enumerator GetEnumerator() {
      return new ElementListTypeConsultationElementCollection.Enumerator(this);
    }
    public ElementListTypeConsultationElementCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
    }
    public ElementListTypeConsultationElementCollection() : base(null) {
    }
    public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
      return this.Add();
    }
    public override System.Type _GetArrayType() {
      return typeof(ElementListTypeConsultationElement);
    }
    /// <summary>
    /// This XML property executes altatec-style serialization on the instance and returns a string of XML.
    /// </summary>
    public virtual string Xml {
      get {
        return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
      }
    }
    /// <summary>
    /// Create a new ElementListTypeConsultationElementCollection object and deserialize the XML implied by data argument into it.
    /// </summary>
    public static ElementListTypeConsultationElementCollection FromXml(string Xml) {
      ElementListTypeConsultationElementCollection retVal = (ElementListTypeConsultationElementCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ElementListTypeConsultationElementCollection));
  retVal._DeserializeFixParents(null);
      return retVal;
    }
    /// <summary>
    /// Create a new ElementListTypeConsultationElementCollection object and deserialize the XML implied by data argument into it.
    /// </summary>
    public static ElementListTypeConsultationElementCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
      ElementListTypeConsultationElementCollection retVal = (ElementListTypeConsultationElementCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ElementListTypeConsultationElementCollection));
      retVal._AltatecOpts = xmlOptions;
  retVal._DeserializeFixParents(null);
      return retVal;
    }
    /// <summary>
    /// The legacy Xml format is not supported for this collection; always returns null.
    /// </summary>
    public static ElementListTypeConsultationElementCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
      return null;
    }
    /// <summary>
    /// The legacy Xml format is not supported for this collection; always returns null.
    /// </summary>
    public static ElementListTypeConsultationElementCollection FromLegacyXml(string Xml) {
      return null;
    }
    /// <summary>
    /// Implement strongly typed GetEnumerator.
    /// </summary>
    public class Enumerator : System.Collections.IEnumerator {
     /// <summary>
     /// Enumerator for collection class.
     /// </summary>
     private System.Collections.IEnumerator _enumerator;
     public Enumerator(ElementListTypeConsultationElementCollection Collection) {
       _enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
     }
      public virtual ElementListTypeConsultationElement Current {
        get {
          return (ElementListTypeConsultationElement)(_enumerator.Current);
        }
     }
     object System.Collections.IEnumerator.Current {
       get {
          return this.Current;
        }
      }
      public virtual void Reset() {
        _enumerator.Reset();
      }
      public virtual bool MoveNext() {
        return _enumerator.MoveNext();
      }
    }
  }

  [System.Serializable()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  public class IssueType : MedicationType {
    private double __EstimatedCost;
    private bool __EstimatedCostSpecified;
    private string __Comment;
    private IdentType __IssuerID;
    private string __DateTimePrint;
    private string __DateTimeDispense;
    private IdentType __DispenserID;
    private string __BatchNumber;
    private MedicationLinkType __MedicationLink;
    /// <summary>
    /// Gets or sets the EstimatedCost property of the IssueType object.
    /// </summary>
    public double EstimatedCost {
      get {
        if (this._AltatecOpts.Filters.GetFilter == null) {
          return this.__EstimatedCost;
        }
        else {
          return (double)this._AltatecOpts.Filters.GetFilter(this, "EstimatedCost", this.__EstimatedCost);
        }
      }
      set {
        object __filterResult = this.SetFilter(value, "EstimatedCost");
        if (__filterResult != null) {
          this.__EstimatedCost = (double)__filterResult;
        }
        this.EstimatedCostSpecified = (__filterResult != null);
      }
    }
    /// <summary>
    /// The EstimatedCostSpecified property is used XML Serialization to omit optional fields when no value has been assigned.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore()]
    public bool EstimatedCostSpecified {
      get {
        return this.__EstimatedCostSpecified;
      }
      set {
        this.__EstimatedCostSpecified = value;
      }
    }
    /// <summary>
    /// Gets or sets the Comment property of the IssueType object.
    /// </summary>
    public string Comment {
      get {
        if (this._AltatecOpts.Filters.GetFilter == null) {
          return this.__Comment;
        }
        else {
          return (string)this._AltatecOpts.Filters.GetFilter(this, "Comment", this.__Comment);
        }
      }
      set {
        object __filterResult = this.SetFilter(value, "Comment");
        if (__filterResult != null) {
          this.__Comment = (string)__filterResult;
        }
      }
    }
    /// <summary>
    /// Gets or sets the IssuerID element of the IssueType object.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("IssuerID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IdentType IssuerID {
      get {
        if (this._AltatecOpts.DefaultCreate) {
          if (this.__IssuerID == null) {
            this.__IssuerID = new IdentType(this);
          }
        }
        return this.__IssuerID;
      }
      set {
        this.__IssuerID = value;
        if (this.__IssuerID != null) {
         this.__IssuerID._DeserializeFixParents(this);
        }
      }
    }
    /// <summary>
    /// Gets or sets the DateTimePrint property of the IssueType object.
    /// </summary>
    public string DateTimePrint {
      get {
        if (this._AltatecOpts.Filters.GetFilter == null) {
          return this.__DateTimePrint;
        }
        else {
          return (string)this._AltatecOpts.Filters.GetFilter(this, "DateTimePrint", this.__DateTimePrint);
        }
      }
      set {
        object __filterResult = this.SetFilter(value, "DateTimePrint");
        if (__filterResult != null) {
          this.__DateTimePrint = (string)__filterResult;
        }
      }
    }
    /// <summary>
    /// Gets or sets the DateTimeDispense property of the IssueType object.
    /// </summary>
    public string DateTimeDispense {
      get {
        if (this._AltatecOpts.Filters.GetFilter == null) {
          return this.__DateTimeDispense;
        }
        else {
          return (string)this._AltatecOpts.Filters.GetFilter(this, "DateTimeDispense", this.__DateTimeDispense);
        }
      }
      set {
        object __filterResult = this.SetFilter(value, "DateTimeDispense");
        if (__filterResult != null) {
          this.__DateTimeDispense = (string)__filterResult;
        }
      }
    }
    /// <summary>
    /// Gets or sets the DispenserID element of the IssueType object.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("DispenserID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IdentType DispenserID {
      get {
        if (this._AltatecOpts.DefaultCreate) {
          if (this.__DispenserID == null) {
            this.__DispenserID = new IdentType(this);
          }
        }
        return this.__DispenserID;
      }
      set {
        this.__DispenserID = value;
        if (this.__DispenserID != null) {
         this.__DispenserID._DeserializeFixParents(this);
        }
      }
    }
    /// <summary>
    /// Gets or sets the BatchNumber property of the IssueType object.
    /// </summary>
    public string BatchNumber {
      get {
        if (this._AltatecOpts.Filters.GetFilter == null) {
          return this.__BatchNumber;
        }
        else {
          return (string)this._AltatecOpts.Filters.GetFilter(this, "BatchNumber", this.__BatchNumber);
        }
      }
      set {
        object __filterResult = this.SetFilter(value, "BatchNumber");
        if (__filterResult != null) {
          this.__BatchNumber = (string)__filterResult;
        }
      }
    }
    /// <summary>
    /// Gets or sets the MedicationLink element of the IssueType object.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("MedicationLink", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public MedicationLinkType MedicationLink {
      get {
        if (this._AltatecOpts.DefaultCreate) {
          if (this.__MedicationLink == null) {
            this.__MedicationLink = new MedicationLinkType(this);
          }
        }
        return this.__MedicationLink;
      }
      set {
        this.__MedicationLink = value;
        if (this.__MedicationLink != null) {
         this.__MedicationLink._DeserializeFixParents(this);
        }
      }
    }
    /// <summary>
    /// This XML property executes altatec-style serialization on the instance and returns a string of XML.
    /// </summary>
    public override string Xml {
      get {
        return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
      }
    }
    /// <summary>
    /// Create a new IssueType object and deserialize the XML implied by data argument into it.
    /// </summary>
    public static IssueType FromXml(string Xml) {
      IssueType retVal = (IssueType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(IssueType));
  retVal._DeserializeFixParents(null);
      return retVal;
    }
    /// <summary>
    /// Create a new IssueType object and deserialize the XML implied by data argument into it.
    /// </summary>
    public static IssueType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
      IssueType retVal = (IssueType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(IssueType));
      retVal._AltatecOpts = xmlOptions;
  retVal._DeserializeFixParents(null);
      return retVal;
    }
    /// <summary>
    /// Returns a MedicalRecord.IssueType object using the legacy Xml format.
    /// </summary>
    public static IssueType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
      IssueType retVal = new IssueType(xmlOptions);
      Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, retVal);
      return retVal;
    }
    /// <summary>
    /// Returns a MedicalRecord.IssueType object using the legacy Xml format.
    /// </summary>
    public static IssueType FromLegacyXml(string Xml) {
      IssueType retVal = new IssueType(true, false);
      Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, retVal);
      return retVal;
    }
    /// <summary>
    /// Initialize all optional attributes of the object
    /// </summary>
    public override void InitAttrs() {
      base.InitAttrs();
    }
    /// <summary>
    /// Clear all optional attributes of the object
    /// </summary>
    public override void ClearAttributes() {
      base.ClearAttributes();
      this.EstimatedCostSpecified = false;
    }
    public IssueType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
      ClearAttributes();
      InitAttrs();
    }
    public IssueType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) {
      ClearAttributes();
      InitAttrs();
    }
    public IssueType() : base((Altatec.MessageFramework.Xml.IEmfXML)null) {
      ClearAttributes();
      InitAttrs();
    }
    public IssueType(bool DefaultCreate, bool DefaultAttributes) : base((Altatec.MessageFramework.Xml.IEmfXML)null) {
      this._AltatecOpts.DefaultCreate = DefaultCreate;
      this._AltatecOpts.DefaultAttributes = DefaultAttributes;
      ClearAttributes();
      InitAttrs();
    }
    public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
      base._DeserializeFixParents(parentObj);
      if (__IssuerID != null) {
        __IssuerID._DeserializeFixParents(this);
      }
      if (__DispenserID != null) {
        __DispenserID._DeserializeFixParents(this);
      }
      if (__MedicationLink != null) {
        __MedicationLink._DeserializeFixParents(this);
      }
      if (_AltatecOpts.Filters.SetFilter != null) {
      if (EstimatedCostSpecified) {
        EstimatedCost = __EstimatedCost;
      }
      BatchNumber = __BatchNumber;
      DateTimePrint = __DateTimePrint;
      Comment = __Comment;
      DateTimeDispense = __DateTimeDispense;
      }
    }
    /// <summary>
    /// True if the value is defined in the object.
    /// </summary>
    public bool DateTimePrint_IsDefined {
      get { return __DateTimePrint != null; }
    }
    /// <summary>
    /// True if the conatiner is defined in the object.
    /// </summary>
    public bool IssuerID_IsDefined {
      get { if (__IssuerID == null) return false; else if (__IssuerID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__IssuerID)._IsDefined(); else return true;}
    }
    /// <summary>
    /// True if the attribute's value is defined in the object.
    /// </summary>
    public bool BatchNumber_IsDefined {
      get { return __BatchNumber != null; }
    }
    /// <summary>
    /// True if the value is defined in the object.
    /// </summary>
    public bool DateTimeDispense_IsDefined {
      get { return __DateTimeDispense != null; }
    }
    /// <summary>
    /// True if the attribute's value is defined in the object.
    /// </summary>
    public bool Comment_IsDefined {
      get { return __Comment != null; }
    }
    /// <summary>
    /// True if the conatiner is defined in the object.
    /// </summary>
    public bool DispenserID_IsDefined {
      get { if (__DispenserID == null) return false; else if (__DispenserID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__DispenserID)._IsDefined(); else return true;}
    }
    /// <summary>
    /// True if the conatiner is defined in the object.
    /// </summary>
    public bool MedicationLink_IsDefined {
      get { if (__MedicationLink == null) return false; else if (__MedicationLink != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__MedicationLink)._IsDefined(); else return true;}
    }
  }

}
