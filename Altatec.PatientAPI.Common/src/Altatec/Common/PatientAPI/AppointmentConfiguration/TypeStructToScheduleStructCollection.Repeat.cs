using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
 
namespace Altatec.Common.PatientAPI.AppointmentConfiguration
{
  #region TypeStruct
  /// <summary>
  ///  a type of appointment configuration
  /// </summary>
  [System.Serializable]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")] 
  [System.Diagnostics.DebuggerStepThrough()] 
  [System.ComponentModel.DesignerCategoryAttribute("code")] 
  public class TypeStruct : EmfXmlBaseType
  {
    private string __ID;
    private string __Display;
    private string __Description;
    private string __Bookable;
    private string __ALTATECAccess;

    /// <summary>
    /// The id of the configured type
    /// </summary>
    public string  ID
    {
      get
      {
        if(_AltatecOpts.Filters.GetFilter == null)
        {
          return __ID;
        }
        return (string ) _AltatecOpts.Filters.GetFilter(this, "ID", __ID);
      }
      set
      {
        object  o = SetFilter(value, "ID");
        if(o != null) 
        {
          __ID = (string)o;
        }
      }
    }
 
    /// <summary>
    /// The display name of the configured type
    /// </summary>
    public string  Display
    {
      get
      {
        if(_AltatecOpts.Filters.GetFilter == null)
        {
          return __Display;
        }
        return (string ) _AltatecOpts.Filters.GetFilter(this, "Display", __Display);
      }
      set
      {
        object  o = SetFilter(value, "Display");
        if(o != null) 
        {
          __Display = (string)o;
        }
      }
    }
 
    /// <summary>
    /// The description of the type
    /// </summary>
    public string  Description
    {
      get
      {
        if(_AltatecOpts.Filters.GetFilter == null)
        {
          return __Description;
        }
        return (string ) _AltatecOpts.Filters.GetFilter(this, "Description", __Description);
      }
      set
      {
        object  o = SetFilter(value, "Description");
        if(o != null) 
        {
          __Description = (string)o;
        }
      }
    }
 
    /// <summary>
    /// Is the appointment able to be booked from ALTATEC Access
    /// </summary>
    public string  Bookable
    {
      get
      {
        if(_AltatecOpts.Filters.GetFilter == null)
        {
          return __Bookable;
        }
        return (string ) _AltatecOpts.Filters.GetFilter(this, "Bookable", __Bookable);
      }
      set
      {
        object  o = SetFilter(value, "Bookable");
        if(o != null) 
        {
          __Bookable = (string)o;
        }
      }
    }
 
    /// <summary>
    /// Is the appointment able to be booked from ALTATEC Access
    /// </summary>
    public string  ALTATECAccess
    {
      get
      {
        if(_AltatecOpts.Filters.GetFilter == null)
        {
          return __ALTATECAccess;
        }
        return (string ) _AltatecOpts.Filters.GetFilter(this, "ALTATECAccess", __ALTATECAccess);
      }
      set
      {
        object  o = SetFilter(value, "ALTATECAccess");
        if(o != null) 
        {
          __ALTATECAccess = (string)o;
        }
      }
    }
 
    /// <summary>
    /// Get an Xml representation of this object
    /// </summary>
    public virtual string Xml
    {
      get
      {
        return EmfXMLSerializer.ToXml(this, this.GetType());
      }
    }

    ///<summary>
    /// Get an object from an Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<returns>TypeStruct</returns>
    public static TypeStruct FromXml(string Xml)
    {
      TypeStruct obj = (TypeStruct)EmfXMLSerializer.FromXml(Xml, typeof(TypeStruct));
      obj._DeserializeFixParents(null);
      return obj;
    }

    ///<summary>
    /// Get an object from an Xml representation using specified EMF Options
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<param name="xmlOptions">The EmfXmlOptions object</param>
    ///<returns>TypeStruct</returns>
    public static TypeStruct FromXml(string Xml, EmfXmlOptions xmlOptions)
    {
      TypeStruct obj = (TypeStruct)EmfXMLSerializer.FromXml(Xml, typeof(TypeStruct));
      obj._AltatecOpts = xmlOptions;
      obj._DeserializeFixParents(null);
      return obj;
    }
    ///<summary>
    /// Deserialize a legacy Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<param name="xmlOptions">The EmfXmlOptions</param>
    ///<returns>TypeStruct</returns>
    public static TypeStruct FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
    {
      TypeStruct obj = new TypeStruct(xmlOptions);
      EmfXMLSerializer.FromLegacyXml(Xml, obj);
      return obj;
    }
    ///<summary>
    /// Deserialize a legacy Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<returns>TypeStruct</returns>
    public static TypeStruct FromLegacyXml(string Xml)
    {
      TypeStruct obj = new TypeStruct(true, false);
      EmfXMLSerializer.FromLegacyXml(Xml, obj);
      return obj;
    }

    ///<summary>
    ///  post construction procedure
    ///</summary>
    public override void InitAttrs ()
    {
      base.InitAttrs();
    }
    ///<summary>
    ///  post deserializing procedure
    ///</summary>
    public override void ClearAttributes()
    {
      base.ClearAttributes();
    }    
    ///<summary>
    ///  EmfXmlBaseType constructor
    ///</summary>
    ///<param name="parentObj">
    ///  parent of this object
    ///</param>
    public TypeStruct(IEmfXML parentObj) : base(parentObj)
    {
      ClearAttributes() ;
      InitAttrs() ;
    }
    ///<summary>
    ///  EmfXmlBaseType constructor
    ///</summary>
    ///<param name="opts">
    ///  Emission options
    ///</param>
    public TypeStruct(EmfXmlOptions opts) : base(opts)
    {
      ClearAttributes() ;
      InitAttrs() ;
    }
    ///<summary>
    ///  default EmfXmlBaseType constructor
    ///</summary>
    public TypeStruct() : base(null)
    {
      ClearAttributes() ;
      InitAttrs() ;
    }
    ///<summary>
    ///  EmfXmlBaseType constructor
    ///</summary>
    ///<param name="DefaultCreate">
    ///   default creation of EmfXmlOptions object
    ///</param>
    ///<param name="DefaultAttributes">
    ///   default creation of EmfXmlOptions.Atts object
    ///</param>
    public TypeStruct(bool DefaultCreate, bool DefaultAttributes) : base(null)
    {
      _AltatecOpts.DefaultCreate = DefaultCreate;
      _AltatecOpts.DefaultAttributes = DefaultAttributes;
      ClearAttributes() ;
      InitAttrs() ;
    }
    

    ///<summary>
    ///  see EmfXmlBaseType._DeserializeFixParents
    ///</summary>
    ///<param name="parentObj">
    ///  parent of this object
    ///</param>
    public override void _DeserializeFixParents(IEmfXML parentObj)
    {
      base._DeserializeFixParents(parentObj);
      if (_AltatecOpts.Filters.SetFilter != null)
      {
        ID = __ID;
        Display = __Display;
        Bookable = __Bookable;
        ALTATECAccess = __ALTATECAccess;
        Description = __Description;
      }
    }

  #region Presence methods
    public bool  Description_IsDefined
    {
      get{return (__Description != null);}
    }
    public bool  ALTATECAccess_IsDefined
    {
      get{return (__ALTATECAccess != null);}
    }
    public bool  Bookable_IsDefined
    {
      get{return (__Bookable != null);}
    }
    public bool  Display_IsDefined
    {
      get{return (__Display != null);}
    }
    public bool  ID_IsDefined
    {
      get{return (__ID != null);}
    }
  #endregion

  } //end of struct
  #endregion TypeStruct
  #region HolderStructCollection
  [System.Serializable] 
  public class HolderStructCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<HolderStruct>, System.Collections.IEnumerable, IEmfComplexList
  {
    ///<param name="index"></param>
    public virtual HolderStruct this[int index]
    {
      get
      {
        return ((HolderStruct)(List[index]));
      }
      set
      {
        {
          List[index] = value;
        }
      }
    }
    
    /// <summary>
    /// Converts a collection object into a typesafe array
    /// </summary>
    /// <param name="HolderStructCollection">A HolderStructCollection object</param>
    /// <returns>HolderStruct[]</returns>
    public static HolderStruct[] ToArray(HolderStructCollection HolderStructCollection)
    {
      if(HolderStructCollection==null) 
      {
        return null;
      }
      return ((HolderStruct[])(HolderStructCollection.InnerList.ToArray(typeof(HolderStruct))));    
    }
    
    /// <summary>
    /// Converts a typesafe array into a collection object
    /// </summary>
    /// <param name="Array">HolderStruct[]</param>
    /// <returns>A HolderStructCollection object</returns>
    public static HolderStructCollection FromArray(HolderStruct[] Array)
    {
      HolderStructCollection CollObj = new HolderStructCollection();
      if( Array == null )
      {
        return CollObj;
      }
      for(int i=0;i<Array.GetLength(0);i++)
      {
        CollObj.Add(Array[i]);
      }
      return CollObj;
    }
    public virtual int Add(HolderStruct HolderStruct)
    {
			return AddToListAndApplyFilters(HolderStruct);
    }

    public virtual HolderStruct Add()
    {
      HolderStruct HolderStruct = new HolderStruct(this);
      List.Add(HolderStruct);
      return HolderStruct;
    }

    public virtual void AddRange(HolderStructCollection HolderStructCollection)
    {
      IEnumerator enumerator = HolderStructCollection.GetEnumerator();
      while(enumerator.MoveNext())
      {
        HolderStruct HolderStruct = (HolderStruct)enumerator.Current;
        List.Add(HolderStruct);
      }
    }

    public virtual bool Contains(HolderStruct HolderStruct)
    {
      return List.Contains(HolderStruct);
    }

    public virtual void Remove(HolderStruct HolderStruct)
    {
      List.Remove(HolderStruct);
    }

    public virtual void Insert(int index, HolderStruct HolderStruct)
    {
      List.Insert(index, HolderStruct);
    }

    public virtual int IndexOf(HolderStruct HolderStruct)
    {
      return List.IndexOf(HolderStruct);
    }

    #region EmfXmlBaseType methods
    ///<summary>
    ///  EmfXmlBaseType maker
    ///</summary>
    ///<param name="parentObj">
    ///  parent of this object
    ///</param>
    public HolderStructCollection( IEmfXML parentObj ) : base(parentObj)
    {
    }
    ///<summary>
    ///  EmfXmlBaseType default constructor
    ///</summary>
    public HolderStructCollection() : base(null)
    {
    }
    ///<summary>
    ///  See IEmfComplexList.AddToComplexList
    ///</summary>
    public IEmfXML AddToComplexList()
    {
      return Add();
    }
    ///<summary>
    ///   used by EmfXmlSerializer to determine object's type
    ///</summary>
    ///<returns>
    ///   type of the object
    ///</returns>
    public override Type _GetArrayType()
    {
      return typeof(HolderStruct);
    }
    #endregion

    ///<summary>
    ///   The last object in the array
    ///</summary>
    [XmlIgnore]
    public HolderStruct LastInList
    {
      get
      {
        return(this[Count-1]);
      }
    }
        ///<summary>
    /// Get an Xml representation of this object
    ///</summary>
    public virtual string Xml
    {
      get
      {
        return EmfXMLSerializer.ToXml(this, this.GetType());
      }
    }

    ///<summary>
    /// Get an object from an Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<returns>HolderStructCollection</returns>
    public static HolderStructCollection FromXml(string Xml)
    {
      HolderStructCollection obj = (HolderStructCollection)EmfXMLSerializer.FromXml(Xml, typeof(HolderStructCollection));
      obj._DeserializeFixParents(null);
      return obj;
    }

    ///<summary>
    /// Get an object from an Xml representation using specified EMF Options
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<param name="xmlOptions">The EmfXmlOptions object</param>
    ///<returns>HolderStructCollection</returns>
    public static HolderStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
    {
      HolderStructCollection obj = (HolderStructCollection)EmfXMLSerializer.FromXml(Xml, typeof(HolderStructCollection));
      obj._AltatecOpts = xmlOptions;
      obj._DeserializeFixParents(null);
      return obj;
    }
    ///<summary>
    /// Deserialize a legacy Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<param name="xmlOptions">The EmfXmlOptions</param>
    ///<returns>HolderStructCollection</returns>
    public static HolderStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
    {
      return null;
    }
    ///<summary>
    /// Deserialize a legacy Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<returns>HolderStructCollection</returns>
    public static HolderStructCollection FromLegacyXml(string Xml)
    {
      //for non legacy, a null is returned, because no attempt to convert a non legacy Xml will be made.
      return null;
    }

    public virtual System.Collections.Generic.IEnumerator<HolderStruct> GetEnumerator()
    {
    IEnumerator _GetEnum = InnerList.GetEnumerator();
        while( _GetEnum.MoveNext() )
        {
          yield return((HolderStruct)_GetEnum.Current);
        }
    }

  } // end of collection
  #endregion HolderStructCollection
  #region HolidayStructCollection
  [System.Serializable] 
  public class HolidayStructCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<HolidayStruct>, System.Collections.IEnumerable, IEmfComplexList
  {
    ///<param name="index"></param>
    public virtual HolidayStruct this[int index]
    {
      get
      {
        return ((HolidayStruct)(List[index]));
      }
      set
      {
        {
          List[index] = value;
        }
      }
    }
    
    /// <summary>
    /// Converts a collection object into a typesafe array
    /// </summary>
    /// <param name="HolidayStructCollection">A HolidayStructCollection object</param>
    /// <returns>HolidayStruct[]</returns>
    public static HolidayStruct[] ToArray(HolidayStructCollection HolidayStructCollection)
    {
      if(HolidayStructCollection==null) 
      {
        return null;
      }
      return ((HolidayStruct[])(HolidayStructCollection.InnerList.ToArray(typeof(HolidayStruct))));    
    }
    
    /// <summary>
    /// Converts a typesafe array into a collection object
    /// </summary>
    /// <param name="Array">HolidayStruct[]</param>
    /// <returns>A HolidayStructCollection object</returns>
    public static HolidayStructCollection FromArray(HolidayStruct[] Array)
    {
      HolidayStructCollection CollObj = new HolidayStructCollection();
      if( Array == null )
      {
        return CollObj;
      }
      for(int i=0;i<Array.GetLength(0);i++)
      {
        CollObj.Add(Array[i]);
      }
      return CollObj;
    }
    public virtual int Add(HolidayStruct HolidayStruct)
    {
			return AddToListAndApplyFilters(HolidayStruct);
    }

    public virtual HolidayStruct Add()
    {
      HolidayStruct HolidayStruct = new HolidayStruct(this);
      List.Add(HolidayStruct);
      return HolidayStruct;
    }

    public virtual void AddRange(HolidayStructCollection HolidayStructCollection)
    {
      IEnumerator enumerator = HolidayStructCollection.GetEnumerator();
      while(enumerator.MoveNext())
      {
        HolidayStruct HolidayStruct = (HolidayStruct)enumerator.Current;
        List.Add(HolidayStruct);
      }
    }

    public virtual bool Contains(HolidayStruct HolidayStruct)
    {
      return List.Contains(HolidayStruct);
    }

    public virtual void Remove(HolidayStruct HolidayStruct)
    {
      List.Remove(HolidayStruct);
    }

    public virtual void Insert(int index, HolidayStruct HolidayStruct)
    {
      List.Insert(index, HolidayStruct);
    }

    public virtual int IndexOf(HolidayStruct HolidayStruct)
    {
      return List.IndexOf(HolidayStruct);
    }

    #region EmfXmlBaseType methods
    ///<summary>
    ///  EmfXmlBaseType maker
    ///</summary>
    ///<param name="parentObj">
    ///  parent of this object
    ///</param>
    public HolidayStructCollection( IEmfXML parentObj ) : base(parentObj)
    {
    }
    ///<summary>
    ///  EmfXmlBaseType default constructor
    ///</summary>
    public HolidayStructCollection() : base(null)
    {
    }
    ///<summary>
    ///  See IEmfComplexList.AddToComplexList
    ///</summary>
    public IEmfXML AddToComplexList()
    {
      return Add();
    }
    ///<summary>
    ///   used by EmfXmlSerializer to determine object's type
    ///</summary>
    ///<returns>
    ///   type of the object
    ///</returns>
    public override Type _GetArrayType()
    {
      return typeof(HolidayStruct);
    }
    #endregion

    ///<summary>
    ///   The last object in the array
    ///</summary>
    [XmlIgnore]
    public HolidayStruct LastInList
    {
      get
      {
        return(this[Count-1]);
      }
    }
        ///<summary>
    /// Get an Xml representation of this object
    ///</summary>
    public virtual string Xml
    {
      get
      {
        return EmfXMLSerializer.ToXml(this, this.GetType());
      }
    }

    ///<summary>
    /// Get an object from an Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<returns>HolidayStructCollection</returns>
    public static HolidayStructCollection FromXml(string Xml)
    {
      HolidayStructCollection obj = (HolidayStructCollection)EmfXMLSerializer.FromXml(Xml, typeof(HolidayStructCollection));
      obj._DeserializeFixParents(null);
      return obj;
    }

    ///<summary>
    /// Get an object from an Xml representation using specified EMF Options
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<param name="xmlOptions">The EmfXmlOptions object</param>
    ///<returns>HolidayStructCollection</returns>
    public static HolidayStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
    {
      HolidayStructCollection obj = (HolidayStructCollection)EmfXMLSerializer.FromXml(Xml, typeof(HolidayStructCollection));
      obj._AltatecOpts = xmlOptions;
      obj._DeserializeFixParents(null);
      return obj;
    }
    ///<summary>
    /// Deserialize a legacy Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<param name="xmlOptions">The EmfXmlOptions</param>
    ///<returns>HolidayStructCollection</returns>
    public static HolidayStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
    {
      return null;
    }
    ///<summary>
    /// Deserialize a legacy Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<returns>HolidayStructCollection</returns>
    public static HolidayStructCollection FromLegacyXml(string Xml)
    {
      //for non legacy, a null is returned, because no attempt to convert a non legacy Xml will be made.
      return null;
    }

    public virtual System.Collections.Generic.IEnumerator<HolidayStruct> GetEnumerator()
    {
    IEnumerator _GetEnum = InnerList.GetEnumerator();
        while( _GetEnum.MoveNext() )
        {
          yield return((HolidayStruct)_GetEnum.Current);
        }
    }

  } // end of collection
  #endregion HolidayStructCollection
  #region IndividualStructCollection
  [System.Serializable] 
  public class IndividualStructCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<IndividualStruct>, System.Collections.IEnumerable, IEmfComplexList
  {
    ///<param name="index"></param>
    public virtual IndividualStruct this[int index]
    {
      get
      {
        return ((IndividualStruct)(List[index]));
      }
      set
      {
        {
          List[index] = value;
        }
      }
    }
    
    /// <summary>
    /// Converts a collection object into a typesafe array
    /// </summary>
    /// <param name="IndividualStructCollection">A IndividualStructCollection object</param>
    /// <returns>IndividualStruct[]</returns>
    public static IndividualStruct[] ToArray(IndividualStructCollection IndividualStructCollection)
    {
      if(IndividualStructCollection==null) 
      {
        return null;
      }
      return ((IndividualStruct[])(IndividualStructCollection.InnerList.ToArray(typeof(IndividualStruct))));    
    }
    
    /// <summary>
    /// Converts a typesafe array into a collection object
    /// </summary>
    /// <param name="Array">IndividualStruct[]</param>
    /// <returns>A IndividualStructCollection object</returns>
    public static IndividualStructCollection FromArray(IndividualStruct[] Array)
    {
      IndividualStructCollection CollObj = new IndividualStructCollection();
      if( Array == null )
      {
        return CollObj;
      }
      for(int i=0;i<Array.GetLength(0);i++)
      {
        CollObj.Add(Array[i]);
      }
      return CollObj;
    }
    public virtual int Add(IndividualStruct IndividualStruct)
    {
			return AddToListAndApplyFilters(IndividualStruct);
    }

    public virtual IndividualStruct Add()
    {
      IndividualStruct IndividualStruct = new IndividualStruct(this);
      List.Add(IndividualStruct);
      return IndividualStruct;
    }

    public virtual void AddRange(IndividualStructCollection IndividualStructCollection)
    {
      IEnumerator enumerator = IndividualStructCollection.GetEnumerator();
      while(enumerator.MoveNext())
      {
        IndividualStruct IndividualStruct = (IndividualStruct)enumerator.Current;
        List.Add(IndividualStruct);
      }
    }

    public virtual bool Contains(IndividualStruct IndividualStruct)
    {
      return List.Contains(IndividualStruct);
    }

    public virtual void Remove(IndividualStruct IndividualStruct)
    {
      List.Remove(IndividualStruct);
    }

    public virtual void Insert(int index, IndividualStruct IndividualStruct)
    {
      List.Insert(index, IndividualStruct);
    }

    public virtual int IndexOf(IndividualStruct IndividualStruct)
    {
      return List.IndexOf(IndividualStruct);
    }

    #region EmfXmlBaseType methods
    ///<summary>
    ///  EmfXmlBaseType maker
    ///</summary>
    ///<param name="parentObj">
    ///  parent of this object
    ///</param>
    public IndividualStructCollection( IEmfXML parentObj ) : base(parentObj)
    {
    }
    ///<summary>
    ///  EmfXmlBaseType default constructor
    ///</summary>
    public IndividualStructCollection() : base(null)
    {
    }
    ///<summary>
    ///  See IEmfComplexList.AddToComplexList
    ///</summary>
    public IEmfXML AddToComplexList()
    {
      return Add();
    }
    ///<summary>
    ///   used by EmfXmlSerializer to determine object's type
    ///</summary>
    ///<returns>
    ///   type of the object
    ///</returns>
    public override Type _GetArrayType()
    {
      return typeof(IndividualStruct);
    }
    #endregion

    ///<summary>
    ///   The last object in the array
    ///</summary>
    [XmlIgnore]
    public IndividualStruct LastInList
    {
      get
      {
        return(this[Count-1]);
      }
    }
        ///<summary>
    /// Get an Xml representation of this object
    ///</summary>
    public virtual string Xml
    {
      get
      {
        return EmfXMLSerializer.ToXml(this, this.GetType());
      }
    }

    ///<summary>
    /// Get an object from an Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<returns>IndividualStructCollection</returns>
    public static IndividualStructCollection FromXml(string Xml)
    {
      IndividualStructCollection obj = (IndividualStructCollection)EmfXMLSerializer.FromXml(Xml, typeof(IndividualStructCollection));
      obj._DeserializeFixParents(null);
      return obj;
    }

    ///<summary>
    /// Get an object from an Xml representation using specified EMF Options
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<param name="xmlOptions">The EmfXmlOptions object</param>
    ///<returns>IndividualStructCollection</returns>
    public static IndividualStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
    {
      IndividualStructCollection obj = (IndividualStructCollection)EmfXMLSerializer.FromXml(Xml, typeof(IndividualStructCollection));
      obj._AltatecOpts = xmlOptions;
      obj._DeserializeFixParents(null);
      return obj;
    }
    ///<summary>
    /// Deserialize a legacy Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<param name="xmlOptions">The EmfXmlOptions</param>
    ///<returns>IndividualStructCollection</returns>
    public static IndividualStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
    {
      return null;
    }
    ///<summary>
    /// Deserialize a legacy Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<returns>IndividualStructCollection</returns>
    public static IndividualStructCollection FromLegacyXml(string Xml)
    {
      //for non legacy, a null is returned, because no attempt to convert a non legacy Xml will be made.
      return null;
    }

    public virtual System.Collections.Generic.IEnumerator<IndividualStruct> GetEnumerator()
    {
    IEnumerator _GetEnum = InnerList.GetEnumerator();
        while( _GetEnum.MoveNext() )
        {
          yield return((IndividualStruct)_GetEnum.Current);
        }
    }

  } // end of collection
  #endregion IndividualStructCollection
  #region ScheduleStructCollection
  [System.Serializable] 
  public class ScheduleStructCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<ScheduleStruct>, System.Collections.IEnumerable, IEmfComplexList
  {
    ///<param name="index"></param>
    public virtual ScheduleStruct this[int index]
    {
      get
      {
        return ((ScheduleStruct)(List[index]));
      }
      set
      {
        {
          List[index] = value;
        }
      }
    }
    
    /// <summary>
    /// Converts a collection object into a typesafe array
    /// </summary>
    /// <param name="ScheduleStructCollection">A ScheduleStructCollection object</param>
    /// <returns>ScheduleStruct[]</returns>
    public static ScheduleStruct[] ToArray(ScheduleStructCollection ScheduleStructCollection)
    {
      if(ScheduleStructCollection==null) 
      {
        return null;
      }
      return ((ScheduleStruct[])(ScheduleStructCollection.InnerList.ToArray(typeof(ScheduleStruct))));    
    }
    
    /// <summary>
    /// Converts a typesafe array into a collection object
    /// </summary>
    /// <param name="Array">ScheduleStruct[]</param>
    /// <returns>A ScheduleStructCollection object</returns>
    public static ScheduleStructCollection FromArray(ScheduleStruct[] Array)
    {
      ScheduleStructCollection CollObj = new ScheduleStructCollection();
      if( Array == null )
      {
        return CollObj;
      }
      for(int i=0;i<Array.GetLength(0);i++)
      {
        CollObj.Add(Array[i]);
      }
      return CollObj;
    }
    public virtual int Add(ScheduleStruct ScheduleStruct)
    {
			return AddToListAndApplyFilters(ScheduleStruct);
    }

    public virtual ScheduleStruct Add()
    {
      ScheduleStruct ScheduleStruct = new ScheduleStruct(this);
      List.Add(ScheduleStruct);
      return ScheduleStruct;
    }

    public virtual void AddRange(ScheduleStructCollection ScheduleStructCollection)
    {
      IEnumerator enumerator = ScheduleStructCollection.GetEnumerator();
      while(enumerator.MoveNext())
      {
        ScheduleStruct ScheduleStruct = (ScheduleStruct)enumerator.Current;
        List.Add(ScheduleStruct);
      }
    }

    public virtual bool Contains(ScheduleStruct ScheduleStruct)
    {
      return List.Contains(ScheduleStruct);
    }

    public virtual void Remove(ScheduleStruct ScheduleStruct)
    {
      List.Remove(ScheduleStruct);
    }

    public virtual void Insert(int index, ScheduleStruct ScheduleStruct)
    {
      List.Insert(index, ScheduleStruct);
    }

    public virtual int IndexOf(ScheduleStruct ScheduleStruct)
    {
      return List.IndexOf(ScheduleStruct);
    }

    #region EmfXmlBaseType methods
    ///<summary>
    ///  EmfXmlBaseType maker
    ///</summary>
    ///<param name="parentObj">
    ///  parent of this object
    ///</param>
    public ScheduleStructCollection( IEmfXML parentObj ) : base(parentObj)
    {
    }
    ///<summary>
    ///  EmfXmlBaseType default constructor
    ///</summary>
    public ScheduleStructCollection() : base(null)
    {
    }
    ///<summary>
    ///  See IEmfComplexList.AddToComplexList
    ///</summary>
    public IEmfXML AddToComplexList()
    {
      return Add();
    }
    ///<summary>
    ///   used by EmfXmlSerializer to determine object's type
    ///</summary>
    ///<returns>
    ///   type of the object
    ///</returns>
    public override Type _GetArrayType()
    {
      return typeof(ScheduleStruct);
    }
    #endregion

    ///<summary>
    ///   The last object in the array
    ///</summary>
    [XmlIgnore]
    public ScheduleStruct LastInList
    {
      get
      {
        return(this[Count-1]);
      }
    }
        ///<summary>
    /// Get an Xml representation of this object
    ///</summary>
    public virtual string Xml
    {
      get
      {
        return EmfXMLSerializer.ToXml(this, this.GetType());
      }
    }

    ///<summary>
    /// Get an object from an Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<returns>ScheduleStructCollection</returns>
    public static ScheduleStructCollection FromXml(string Xml)
    {
      ScheduleStructCollection obj = (ScheduleStructCollection)EmfXMLSerializer.FromXml(Xml, typeof(ScheduleStructCollection));
      obj._DeserializeFixParents(null);
      return obj;
    }

    ///<summary>
    /// Get an object from an Xml representation using specified EMF Options
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<param name="xmlOptions">The EmfXmlOptions object</param>
    ///<returns>ScheduleStructCollection</returns>
    public static ScheduleStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
    {
      ScheduleStructCollection obj = (ScheduleStructCollection)EmfXMLSerializer.FromXml(Xml, typeof(ScheduleStructCollection));
      obj._AltatecOpts = xmlOptions;
      obj._DeserializeFixParents(null);
      return obj;
    }
    ///<summary>
    /// Deserialize a legacy Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<param name="xmlOptions">The EmfXmlOptions</param>
    ///<returns>ScheduleStructCollection</returns>
    public static ScheduleStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
    {
      return null;
    }
    ///<summary>
    /// Deserialize a legacy Xml representation
    ///</summary>
    ///<param name="Xml">The Xml representation</param>
    ///<returns>ScheduleStructCollection</returns>
    public static ScheduleStructCollection FromLegacyXml(string Xml)
    {
      //for non legacy, a null is returned, because no attempt to convert a non legacy Xml will be made.
      return null;
    }

    public virtual System.Collections.Generic.IEnumerator<ScheduleStruct> GetEnumerator()
    {
    IEnumerator _GetEnum = InnerList.GetEnumerator();
        while( _GetEnum.MoveNext() )
        {
          yield return((ScheduleStruct)_GetEnum.Current);
        }
    }

  } // end of collection
  #endregion ScheduleStructCollection
}
