using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
  [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
  [SerializableAttribute()]
  public class BookedPatientsV2BookedCollection : EmfXmlBaseCollection, IEnumerable<BookedPatientsV2Booked>, IEmfComplexList
  {
    public new virtual BookedPatientsV2Booked this[int index]
    {
      get
      {
        return (BookedPatientsV2Booked)(base.List[index]);
      }
      set
      {
        base.List[index] = value;
      }
    }

    public static BookedPatientsV2Booked[] ToArray(BookedPatientsV2BookedCollection BookedPatientsV2BookedCollection)
    {
      if (BookedPatientsV2BookedCollection == null) { return null; }
      return (BookedPatientsV2Booked[])BookedPatientsV2BookedCollection.InnerList.ToArray(typeof(BookedPatientsV2Booked));
    }

    public static BookedPatientsV2BookedCollection FromArray(BookedPatientsV2Booked[] Array)
    {
      BookedPatientsV2BookedCollection returnObj = new BookedPatientsV2BookedCollection();
      if (Array == null) {  return returnObj; }        
      for (int i = 0; i < Array.GetLength(0); i++)
      {
        returnObj.Add(Array[i]);
      }
      return returnObj;
    }

    public virtual int Add(BookedPatientsV2Booked BookedPatientsV2Booked)
    {
      return base.AddToListAndApplyFilters(BookedPatientsV2Booked);
    }

    public virtual BookedPatientsV2Booked Add()
    {
      BookedPatientsV2Booked BookedPatientsV2BookedBookedPatientsV2Booked = new BookedPatientsV2Booked(this);
      base.List.Add(BookedPatientsV2BookedBookedPatientsV2Booked);
      return BookedPatientsV2BookedBookedPatientsV2Booked;
    }

    public virtual void AddRange(BookedPatientsV2BookedCollection BookedPatientsV2BookedCollection)
    {
      System.Collections.IEnumerator enumerator = BookedPatientsV2BookedCollection.GetEnumerator();
      while (enumerator.MoveNext())
      {
        BookedPatientsV2Booked BookedPatientsV2Booked = (BookedPatientsV2Booked)(enumerator.Current);
        base.List.Add(BookedPatientsV2Booked);
      }
    }

    public virtual bool Contains(BookedPatientsV2Booked BookedPatientsV2Booked)
    {
      return base.List.Contains(BookedPatientsV2Booked);
    }

    public virtual void Remove(BookedPatientsV2Booked BookedPatientsV2Booked)
    {
      base.List.Remove(BookedPatientsV2Booked);
    }

    public virtual void Insert(int index, BookedPatientsV2Booked BookedPatientsV2Booked)
    {
      base.List.Insert(index, BookedPatientsV2Booked);
    }

    public virtual int IndexOf(BookedPatientsV2Booked BookedPatientsV2Booked)
    {
      return base.List.IndexOf(BookedPatientsV2Booked);
    }

    public BookedPatientsV2BookedCollection(IEmfXML parentObj) : base(parentObj)
    {
    }
    
    public virtual IEnumerator<BookedPatientsV2Booked> GetEnumerator()
    {
      foreach (BookedPatientsV2Booked data in this.InnerList)
      {
        yield return data;
      }
      yield break;
    }
    public BookedPatientsV2BookedCollection() : base(null)
    {
    }
    #region IEmfComplexList Members
    public IEmfXML AddToComplexList()
    {
      return this.Add();
    }
    #endregion
    public override Type _GetArrayType ()
    {
      return typeof(BookedPatientsV2Booked);
    }
    [XmlIgnore()]
    public BookedPatientsV2Booked LastInList
    {
      get
      {
        return this[base.Count - 1];
      }
    }
    public virtual string Xml
    {
        get
        {
          return EmfXMLSerializer.ToXml(this, this.GetType());
        }
    }

    public static BookedPatientsV2BookedCollection FromXml(string Xml)
    {
      BookedPatientsV2BookedCollection returnObj = (BookedPatientsV2BookedCollection)EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsV2BookedCollection));
      returnObj._DeserializeFixParents(null);
      return returnObj;
    }
    public static BookedPatientsV2BookedCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
    {
      BookedPatientsV2BookedCollection returnObj = (BookedPatientsV2BookedCollection)EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsV2BookedCollection));
      returnObj._AltatecOpts = xmlOptions;
      returnObj._DeserializeFixParents(null);
      return returnObj;
    }
    public static BookedPatientsV2BookedCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
     { return null; }
    public static BookedPatientsV2BookedCollection FromLegacyXml(string Xml)
     { return null; }
  }
  [SerializableAttribute()]
  public class CareAimTypeCollection : EmfXmlBaseCollection, IEnumerable<CareAimType>, IEmfComplexList
  {
    public new virtual CareAimType this[int index]
    {
      get
      {
        return (CareAimType)(base.List[index]);
      }
      set
      {
        base.List[index] = value;
      }
    }

    public static CareAimType[] ToArray(CareAimTypeCollection CareAimTypeCollection)
    {
      if (CareAimTypeCollection == null) { return null; }
      return (CareAimType[])CareAimTypeCollection.InnerList.ToArray(typeof(CareAimType));
    }

    public static CareAimTypeCollection FromArray(CareAimType[] Array)
    {
      CareAimTypeCollection returnObj = new CareAimTypeCollection();
      if (Array == null) {  return returnObj; }        
      for (int i = 0; i < Array.GetLength(0); i++)
      {
        returnObj.Add(Array[i]);
      }
      return returnObj;
    }

    public virtual int Add(CareAimType CareAimType)
    {
      return base.AddToListAndApplyFilters(CareAimType);
    }

    public virtual CareAimType Add()
    {
      CareAimType CareAimTypeCareAimType = new CareAimType(this);
      base.List.Add(CareAimTypeCareAimType);
      return CareAimTypeCareAimType;
    }

    public virtual void AddRange(CareAimTypeCollection CareAimTypeCollection)
    {
      System.Collections.IEnumerator enumerator = CareAimTypeCollection.GetEnumerator();
      while (enumerator.MoveNext())
      {
        CareAimType CareAimType = (CareAimType)(enumerator.Current);
        base.List.Add(CareAimType);
      }
    }

    public virtual bool Contains(CareAimType CareAimType)
    {
      return base.List.Contains(CareAimType);
    }

    public virtual void Remove(CareAimType CareAimType)
    {
      base.List.Remove(CareAimType);
    }

    public virtual void Insert(int index, CareAimType CareAimType)
    {
      base.List.Insert(index, CareAimType);
    }

    public virtual int IndexOf(CareAimType CareAimType)
    {
      return base.List.IndexOf(CareAimType);
    }

    public CareAimTypeCollection(IEmfXML parentObj) : base(parentObj)
    {
    }
    
    public virtual IEnumerator<CareAimType> GetEnumerator()
    {
      foreach (CareAimType data in this.InnerList)
      {
        yield return data;
      }
      yield break;
    }
    public CareAimTypeCollection() : base(null)
    {
    }
    #region IEmfComplexList Members
    public IEmfXML AddToComplexList()
    {
      return this.Add();
    }
    #endregion
    public override Type _GetArrayType ()
    {
      return typeof(CareAimType);
    }
    [XmlIgnore()]
    public CareAimType LastInList
    {
      get
      {
        return this[base.Count - 1];
      }
    }
    public virtual string Xml
    {
        get
        {
          return EmfXMLSerializer.ToXml(this, this.GetType());
        }
    }

    public static CareAimTypeCollection FromXml(string Xml)
    {
      CareAimTypeCollection returnObj = (CareAimTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(CareAimTypeCollection));
      returnObj._DeserializeFixParents(null);
      return returnObj;
    }
    public static CareAimTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
    {
      CareAimTypeCollection returnObj = (CareAimTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(CareAimTypeCollection));
      returnObj._AltatecOpts = xmlOptions;
      returnObj._DeserializeFixParents(null);
      return returnObj;
    }
    public static CareAimTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
     { return null; }
    public static CareAimTypeCollection FromLegacyXml(string Xml)
     { return null; }
  }
  [SerializableAttribute()]
  public class CarePlanTypeCollection : EmfXmlBaseCollection, IEnumerable<CarePlanType>, IEmfComplexList
  {
    public new virtual CarePlanType this[int index]
    {
      get
      {
        return (CarePlanType)(base.List[index]);
      }
      set
      {
        base.List[index] = value;
      }
    }

    public static CarePlanType[] ToArray(CarePlanTypeCollection CarePlanTypeCollection)
    {
      if (CarePlanTypeCollection == null) { return null; }
      return (CarePlanType[])CarePlanTypeCollection.InnerList.ToArray(typeof(CarePlanType));
    }

    public static CarePlanTypeCollection FromArray(CarePlanType[] Array)
    {
      CarePlanTypeCollection returnObj = new CarePlanTypeCollection();
      if (Array == null) {  return returnObj; }        
      for (int i = 0; i < Array.GetLength(0); i++)
      {
        returnObj.Add(Array[i]);
      }
      return returnObj;
    }

    public virtual int Add(CarePlanType CarePlanType)
    {
      return base.AddToListAndApplyFilters(CarePlanType);
    }

    public virtual CarePlanType Add()
    {
      CarePlanType CarePlanTypeCarePlanType = new CarePlanType(this);
      base.List.Add(CarePlanTypeCarePlanType);
      return CarePlanTypeCarePlanType;
    }

    public virtual void AddRange(CarePlanTypeCollection CarePlanTypeCollection)
    {
      System.Collections.IEnumerator enumerator = CarePlanTypeCollection.GetEnumerator();
      while (enumerator.MoveNext())
      {
        CarePlanType CarePlanType = (CarePlanType)(enumerator.Current);
        base.List.Add(CarePlanType);
      }
    }

    public virtual bool Contains(CarePlanType CarePlanType)
    {
      return base.List.Contains(CarePlanType);
    }

    public virtual void Remove(CarePlanType CarePlanType)
    {
      base.List.Remove(CarePlanType);
    }

    public virtual void Insert(int index, CarePlanType CarePlanType)
    {
      base.List.Insert(index, CarePlanType);
    }

    public virtual int IndexOf(CarePlanType CarePlanType)
    {
      return base.List.IndexOf(CarePlanType);
    }

    public CarePlanTypeCollection(IEmfXML parentObj) : base(parentObj)
    {
    }
    
    public virtual IEnumerator<CarePlanType> GetEnumerator()
    {
      foreach (CarePlanType data in this.InnerList)
      {
        yield return data;
      }
      yield break;
    }
    public CarePlanTypeCollection() : base(null)
    {
    }
    #region IEmfComplexList Members
    public IEmfXML AddToComplexList()
    {
      return this.Add();
    }
    #endregion
    public override Type _GetArrayType ()
    {
      return typeof(CarePlanType);
    }
    [XmlIgnore()]
    public CarePlanType LastInList
    {
      get
      {
        return this[base.Count - 1];
      }
    }
    public virtual string Xml
    {
        get
        {
          return EmfXMLSerializer.ToXml(this, this.GetType());
        }
    }

    public static CarePlanTypeCollection FromXml(string Xml)
    {
      CarePlanTypeCollection returnObj = (CarePlanTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(CarePlanTypeCollection));
      returnObj._DeserializeFixParents(null);
      return returnObj;
    }
    public static CarePlanTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
    {
      CarePlanTypeCollection returnObj = (CarePlanTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(CarePlanTypeCollection));
      returnObj._AltatecOpts = xmlOptions;
      returnObj._DeserializeFixParents(null);
      return returnObj;
    }
    public static CarePlanTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
     { return null; }
    public static CarePlanTypeCollection FromLegacyXml(string Xml)
     { return null; }
  }
  [SerializableAttribute()]
  public class ConsultationTypeCollection : EmfXmlBaseCollection, IEnumerable<ConsultationType>, IEmfComplexList
  {
    public new virtual ConsultationType this[int index]
    {
      get
      {
        return (ConsultationType)(base.List[index]);
      }
      set
      {
        base.List[index] = value;
      }
    }

    public static ConsultationType[] ToArray(ConsultationTypeCollection ConsultationTypeCollection)
    {
      if (ConsultationTypeCollection == null) { return null; }
      return (ConsultationType[])ConsultationTypeCollection.InnerList.ToArray(typeof(ConsultationType));
    }

    public static ConsultationTypeCollection FromArray(ConsultationType[] Array)
    {
      ConsultationTypeCollection returnObj = new ConsultationTypeCollection();
      if (Array == null) {  return returnObj; }        
      for (int i = 0; i < Array.GetLength(0); i++)
      {
        returnObj.Add(Array[i]);
      }
      return returnObj;
    }

    public virtual int Add(ConsultationType ConsultationType)
    {
      return base.AddToListAndApplyFilters(ConsultationType);
    }

    public virtual ConsultationType Add()
    {
      ConsultationType ConsultationTypeConsultationType = new ConsultationType(this);
      base.List.Add(ConsultationTypeConsultationType);
      return ConsultationTypeConsultationType;
    }

    public virtual void AddRange(ConsultationTypeCollection ConsultationTypeCollection)
    {
      System.Collections.IEnumerator enumerator = ConsultationTypeCollection.GetEnumerator();
      while (enumerator.MoveNext())
      {
        ConsultationType ConsultationType = (ConsultationType)(enumerator.Current);
        base.List.Add(ConsultationType);
      }
    }

    public virtual bool Contains(ConsultationType ConsultationType)
    {
      return base.List.Contains(ConsultationType);
    }

    public virtual void Remove(ConsultationType ConsultationType)
    {
      base.List.Remove(ConsultationType);
    }

    public virtual void Insert(int index, ConsultationType ConsultationType)
    {
      base.List.Insert(index, ConsultationType);
    }

    public virtual int IndexOf(ConsultationType ConsultationType)
    {
      return base.List.IndexOf(ConsultationType);
    }

    public ConsultationTypeCollection(IEmfXML parentObj) : base(parentObj)
    {
    }
    
    public virtual IEnumerator<ConsultationType> GetEnumerator()
    {
      foreach (ConsultationType data in this.InnerList)
      {
        yield return data;
      }
      yield break;
    }
    public ConsultationTypeCollection() : base(null)
    {
    }
    #region IEmfComplexList Members
    public IEmfXML AddToComplexList()
    {
      return this.Add();
    }
    #endregion
    public override Type _GetArrayType ()
    {
      return typeof(ConsultationType);
    }
    [XmlIgnore()]
    public ConsultationType LastInList
    {
      get
      {
        return this[base.Count - 1];
      }
    }
    public virtual string Xml
    {
        get
        {
          return EmfXMLSerializer.ToXml(this, this.GetType());
        }
    }

    public static ConsultationTypeCollection FromXml(string Xml)
    {
      ConsultationTypeCollection returnObj = (ConsultationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(ConsultationTypeCollection));
      returnObj._DeserializeFixParents(null);
      return returnObj;
    }
    public static ConsultationTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
    {
      ConsultationTypeCollection returnObj = (ConsultationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(ConsultationTypeCollection));
      returnObj._AltatecOpts = xmlOptions;
      returnObj._DeserializeFixParents(null);
      return returnObj;
    }
    public static ConsultationTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
     { return null; }
    public static ConsultationTypeCollection FromLegacyXml(string Xml)
     { return null; }
  }
  [SerializableAttribute()]
  public class DiaryTypeCollection : EmfXmlBaseCollection, IEnumerable<DiaryType>, IEmfComplexList
  {
    public new virtual DiaryType this[int index]
    {
      get
      {
        return (DiaryType)(base.List[index]);
      }
      set
      {
        base.List[index] = value;
      }
    }

    public static DiaryType[] ToArray(DiaryTypeCollection DiaryTypeCollection)
    {
      if (DiaryTypeCollection == null) { return null; }
      return (DiaryType[])DiaryTypeCollection.InnerList.ToArray(typeof(DiaryType));
    }

    public static DiaryTypeCollection FromArray(DiaryType[] Array)
    {
      DiaryTypeCollection returnObj = new DiaryTypeCollection();
      if (Array == null) {  return returnObj; }        
      for (int i = 0; i < Array.GetLength(0); i++)
      {
        returnObj.Add(Array[i]);
      }
      return returnObj;
    }

    public virtual int Add(DiaryType DiaryType)
    {
      return base.AddToListAndApplyFilters(DiaryType);
    }

    public virtual DiaryType Add()
    {
      DiaryType DiaryTypeDiaryType = new DiaryType(this);
      base.List.Add(DiaryTypeDiaryType);
      return DiaryTypeDiaryType;
    }

    public virtual void AddRange(DiaryTypeCollection DiaryTypeCollection)
    {
      System.Collections.IEnumerator enumerator = DiaryTypeCollection.GetEnumerator();
      while (enumerator.MoveNext())
      {
        DiaryType DiaryType = (DiaryType)(enumerator.Current);
        base.List.Add(DiaryType);
      }
    }

    public virtual bool Contains(DiaryType DiaryType)
    {
      return base.List.Contains(DiaryType);
    }

    public virtual void Remove(DiaryType DiaryType)
    {
      base.List.Remove(DiaryType);
    }

    public virtual void Insert(int index, DiaryType DiaryType)
    {
      base.List.Insert(index, DiaryType);
    }

    public virtual int IndexOf(DiaryType DiaryType)
    {
      return base.List.IndexOf(DiaryType);
    }

    public DiaryTypeCollection(IEmfXML parentObj) : base(parentObj)
    {
    }
    
    public virtual IEnumerator<DiaryType> GetEnumerator()
    {
      foreach (DiaryType data in this.InnerList)
      {
        yield return data;
      }
      yield break;
    }
    public DiaryTypeCollection() : base(null)
    {
    }
    #region IEmfComplexList Members
    public IEmfXML AddToComplexList()
    {
      return this.Add();
    }
    #endregion
    public override Type _GetArrayType ()
    {
      return typeof(DiaryType);
    }
    [XmlIgnore()]
    public DiaryType LastInList
    {
      get
      {
        return this[base.Count - 1];
      }
    }
    public virtual string Xml
    {
        get
        {
          return EmfXMLSerializer.ToXml(this, this.GetType());
        }
    }

    public static DiaryTypeCollection FromXml(string Xml)
    {
      DiaryTypeCollection returnObj = (DiaryTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(DiaryTypeCollection));
      returnObj._DeserializeFixParents(null);
      return returnObj;
    }
    public static DiaryTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
    {
      DiaryTypeCollection returnObj = (DiaryTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(DiaryTypeCollection));
      returnObj._AltatecOpts = xmlOptions;
      returnObj._DeserializeFixParents(null);
      return returnObj;
    }
    public static DiaryTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
     { return null; }
    public static DiaryTypeCollection FromLegacyXml(string Xml)
     { return null; }
  }
  [SerializableAttribute()]
  public class EDICommentCollection : EmfXmlBaseCollection, IEnumerable<EDIComment>, IEmfComplexList
  {
    public new virtual EDIComment this[int index]
    {
      get
      {
        return (EDIComment)(base.List[index]);
      }
      set
      {
        base.List[index] = value;
      }
    }

    public static EDIComment[] ToArray(EDICommentCollection EDICommentCollection)
    {
      if (EDICommentCollection == null) { return null; }
      return (EDIComment[])EDICommentCollection.InnerList.ToArray(typeof(EDIComment));
    }

    public static EDICommentCollection FromArray(EDIComment[] Array)
    {
      EDICommentCollection returnObj = new EDICommentCollection();
      if (Array == null) {  return returnObj; }        
      for (int i = 0; i < Array.GetLength(0); i++)
      {
        returnObj.Add(Array[i]);
      }
      return returnObj;
    }

    public virtual int Add(EDIComment EDIComment)
    {
      return base.AddToListAndApplyFilters(EDIComment);
    }

    public virtual EDIComment Add()
    {
      EDIComment EDICommentEDIComment = new EDIComment(this);
      base.List.Add(EDICommentEDIComment);
      return EDICommentEDIComment;
    }

    public virtual void AddRange(EDICommentCollection EDICommentCollection)
    {
      System.Collections.IEnumerator enumerator = EDICommentCollection.GetEnumerator();
      while (enumerator.MoveNext())
      {
        EDIComment EDIComment = (EDIComment)(enumerator.Current);
        base.List.Add(EDIComment);
      }
    }

    public virtual bool Contains(EDIComment EDIComment)
    {
      return base.List.Contains(EDIComment);
    }

    public virtual void Remove(EDIComment EDIComment)
    {
      base.List.Remove(EDIComment);
    }

    public virtual void Insert(int index, EDIComment EDIComment)
    {
      base.List.Insert(index, EDIComment);
    }

    public virtual int IndexOf(EDIComment EDIComment)
    {
      return base.List.IndexOf(EDIComment);
    }

    public EDICommentCollection(IEmfXML parentObj) : base(parentObj)
    {
    }
    
    public virtual IEnumerator<EDIComment> GetEnumerator()
    {
      foreach (EDIComment data in this.InnerList)
      {
        yield return data;
      }
      yield break;
    }
    public EDICommentCollection() : base(null)
    {
    }
    #region IEmfComplexList Members
    public IEmfXML AddToComplexList()
    {
      return this.Add();
    }
    #endregion
    public override Type _GetArrayType ()
    {
      return typeof(EDIComment);
    }
    [XmlIgnore()]
    public EDIComment LastInList
    {
      get
      {
        return this[base.Count - 1];
      }
    }
    public virtual string Xml
    {
        get
        {
          return EmfXMLSerializer.ToXml(this, this.GetType());
        }
    }

    public static EDICommentCollection FromXml(string Xml)
    {
      EDICommentCollection returnObj = (EDICommentCollection)EmfXMLSerializer.FromXml(Xml, typeof(EDICommentCollection));
      returnObj._DeserializeFixParents(null);
      return returnObj;
    }
    public static EDICommentCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
    {
      EDICommentCollection returnObj = (EDICommentCollection)EmfXMLSerializer.FromXml(Xml, typeof(EDICommentCollection));
      returnObj._AltatecOpts = xmlOptions;
      returnObj._DeserializeFixParents(null);
      return returnObj;
    }
    public static EDICommentCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
     { return null; }
    public static EDICommentCollection FromLegacyXml(string Xml)
     { return null; }
  }
  [SerializableAttribute()]
  public class EDIOrderTypeCollection : EmfXmlBaseCollection, IEnumerable<EDIOrderType>, IEmfComplexList
  {
    public new virtual EDIOrderType this[int index]
    {
      get
      {
        return (EDIOrderType)(base.List[index]);
      }
      set
      {
        base.List[index] = value;
      }
    }

    public static EDIOrderType[] ToArray(EDIOrderTypeCollection EDIOrderTypeCollection)
    {
      if (EDIOrderTypeCollection == null) { return null; }
      return (EDIOrderType[])EDIOrderTypeCollection.InnerList.ToArray(typeof(EDIOrderType));
    }

    public static EDIOrderTypeCollection FromArray(EDIOrderType[] Array)
    {
      EDIOrderTypeCollection returnObj = new EDIOrderTypeCollection();
      if (Array == null) {  return returnObj; }        
      for (int i = 0; i < Array.GetLength(0); i++)
      {
        returnObj.Add(Array[i]);
      }
      return returnObj;
    }

    public virtual int Add(EDIOrderType EDIOrderType)
    {
      return base.AddToListAndApplyFilters(EDIOrderType);
    }

    public virtual EDIOrderType Add()
    {
      EDIOrderType EDIOrderTypeEDIOrderType = new EDIOrderType(this);
      base.List.Add(EDIOrderTypeEDIOrderType);
      return EDIOrderTypeEDIOrderType;
    }

    public virtual void AddRange(EDIOrderTypeCollection EDIOrderTypeCollection)
    {
      System.Collections.IEnumerator enumerator = EDIOrderTypeCollection.GetEnumerator();
      while (enumerator.MoveNext())
      {
        EDIOrderType EDIOrderType = (EDIOrderType)(enumerator.Current);
        base.List.Add(EDIOrderType);
      }
    }

    public virtual bool Contains(EDIOrderType EDIOrderType)
    {
      return base.List.Contains(EDIOrderType);
    }

    public virtual void Remove(EDIOrderType EDIOrderType)
    {
      base.List.Remove(EDIOrderType);
    }

    public virtual void Insert(int index, EDIOrderType EDIOrderType)
    {
      base.List.Insert(index, EDIOrderType);
    }

    public virtual int IndexOf(EDIOrderType EDIOrderType)
    {
      return base.List.IndexOf(EDIOrderType);
    }

    public EDIOrderTypeCollection(IEmfXML parentObj) : base(parentObj)
    {
    }
    
    public virtual IEnumerator<EDIOrderType> GetEnumerator()
    {
      foreach (EDIOrderType data in this.InnerList)
      {
        yield return data;
      }
      yield break;
    }
    public EDIOrderTypeCollection() : base(null)
    {
    }
    #region IEmfComplexList Members
    public IEmfXML AddToComplexList()
    {
      return this.Add();
    }
    #endregion
    public override Type _GetArrayType ()
    {
      return typeof(EDIOrderType);
    }
    [XmlIgnore()]
    public EDIOrderType LastInList
    {
      get
      {
        return this[base.Count - 1];
      }
    }
    public virtual string Xml
    {
        get
        {
          return EmfXMLSerializer.ToXml(this, this.GetType());
        }
    }

    public static EDIOrderTypeCollection FromXml(string Xml)
    {
      EDIOrderTypeCollection returnObj = (EDIOrderTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderTypeCollection));
      returnObj._DeserializeFixParents(null);
      return returnObj;
    }
    public static EDIOrderTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
    {
      EDIOrderTypeCollection returnObj = (EDIOrderTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderTypeCollection));
      returnObj._AltatecOpts = xmlOptions;
      returnObj._DeserializeFixParents(null);
      return returnObj;
    }
    public static EDIOrderTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
     { return null; }
    public static EDIOrderTypeCollection FromLegacyXml(string Xml)
     { return null; }
  }
}
