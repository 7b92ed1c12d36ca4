using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
  /// <summary>
  /// Typed list of LocationTypeGPLinkCode items over EmfXmlBaseCollection. Every cast in this class
  /// assumes no other type is stored.
  /// </summary>
  [Serializable]
  public class LocationTypeGPLinkCodeCollection : EmfXmlBaseCollection, IEmfComplexList
  {
    /// <summary>
    /// The setter goes through List, so CollectionBase hooks run. The getter throws
    /// InvalidCastException if the slot holds another type.
    /// </summary>
    public virtual LocationTypeGPLinkCode this[ int index ]
    {
      get
      {
        return (LocationTypeGPLinkCode) List[ index ];
      }

      set
      {
        List[ index ] = value;
      }
    }//public virtual LocationTypeGPLinkCode this[ int index ] 
    
    
    
    /// <summary>
    /// Returns a new array, or null for a null collection. An element of another type makes the
    /// copy throw InvalidCastException.
    /// </summary>
    public static LocationTypeGPLinkCode[] ToArray( LocationTypeGPLinkCodeCollection LocationTypeGPLinkCodeCollection )
    {
      if ( LocationTypeGPLinkCodeCollection == null )
      {
        return null;
      }

      return (LocationTypeGPLinkCode[]) LocationTypeGPLinkCodeCollection.InnerList.ToArray( typeof( LocationTypeGPLinkCode ) );
    }//public static LocationTypeGPLinkCode[] ToArray( LocationTypeGPLinkCodeCollection LocationTypeGPLinkCodeCollection )



    /// <summary>
    /// Never returns null: a null array gives an empty collection with no parent.
    /// </summary>
    public static LocationTypeGPLinkCodeCollection FromArray( LocationTypeGPLinkCode[] Array )
    {    
      LocationTypeGPLinkCodeCollection lItems = new LocationTypeGPLinkCodeCollection();
      
      if ( Array == null )
      {
        return lItems;
      }
      
      for ( int i = 0; i < Array.GetLength( 0 ); i++ )
      {
        // Each element goes through Add, so the filters apply.
        lItems.Add( Array[ i ] );
      }
      
      return lItems;
    }//public static LocationTypeGPLinkCodeCollection FromArray( LocationTypeGPLinkCode[] Array )



    /// <summary>
    /// The return value is whatever AddToListAndApplyFilters returns.
    /// </summary>
    public virtual Int32 Add( LocationTypeGPLinkCode LocationTypeGPLinkCode )
    {
      return AddToListAndApplyFilters( LocationTypeGPLinkCode );
    }//public virtual Int32 Add( LocationTypeGPLinkCode LocationTypeGPLinkCode )



    /// <summary>
    /// Builds a blank item parented to this collection and adds it directly to List, skipping the
    /// filters.
    /// </summary>
    public virtual LocationTypeGPLinkCode Add()
    {
      LocationTypeGPLinkCode LocationTypeGPLinkCode = new LocationTypeGPLinkCode(
          this
        ) ;

      List.Add( LocationTypeGPLinkCode ) ;
      
      return LocationTypeGPLinkCode ;
    }//public virtual LocationTypeGPLinkCode Add()



    /// <summary>
    /// Adds each item by reference, unfiltered. Passing a non-empty collection to its own AddRange
    /// throws InvalidOperationException, because the list changes during the walk.
    /// </summary>
    public virtual void AddRange( LocationTypeGPLinkCodeCollection LocationTypeGPLinkCodeCollection )
    {
      IEnumerator lItems = LocationTypeGPLinkCodeCollection.GetEnumerator();

      while ( lItems.MoveNext() )
      {
        LocationTypeGPLinkCode lItem = (LocationTypeGPLinkCode) lItems.Current ;
        List.Add( lItem ) ;
      }
    }//public virtual void AddRange( LocationTypeGPLinkCodeCollection LocationTypeGPLinkCodeCollection )



    public virtual bool Contains( LocationTypeGPLinkCode LocationTypeGPLinkCode )
    {
      return List.Contains( LocationTypeGPLinkCode );
    }//public virtual bool Contains( LocationTypeGPLinkCode LocationTypeGPLinkCode )



    /// <summary>
    /// CollectionBase throws ArgumentException if the item is absent.
    /// </summary>
    public virtual void Remove( LocationTypeGPLinkCode LocationTypeGPLinkCode )
    {
      List.Remove( LocationTypeGPLinkCode ) ;
    }//public virtual void Remove( LocationTypeGPLinkCode LocationTypeGPLinkCode )



    /// <summary>
    /// index runs from 0 to Count. With four items, 4 appends and 5 throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public virtual void Insert( Int32 index, LocationTypeGPLinkCode LocationTypeGPLinkCode )
    {
      List.Insert( index, LocationTypeGPLinkCode ) ;
    }//public virtual void Insert( Int32 index, LocationTypeGPLinkCode LocationTypeGPLinkCode )



    /// <summary>
    /// Returns -1 when absent. Matching uses Equals.
    /// </summary>
    public virtual Int32 IndexOf( LocationTypeGPLinkCode LocationTypeGPLinkCode )
    {
      return List.IndexOf( LocationTypeGPLinkCode ) ;
    }//public virtual Int32 IndexOf( LocationTypeGPLinkCode LocationTypeGPLinkCode )



    public virtual LocationTypeGPLinkCodeCollection.Enumerator GetEnumerator()
    {
      return new LocationTypeGPLinkCodeCollection.Enumerator( this ) ;
    }//public virtual LocationTypeGPLinkCodeCollection.Enumerator GetEnumerator()

    public LocationTypeGPLinkCodeCollection( IEmfXML parentObj ) : base( parentObj )
    {
    }
    public LocationTypeGPLinkCodeCollection() : base( null )
    {
    }
    
    #region IEmfComplexList Members

    /// <summary>
    /// The IEmfComplexList hook gives the same result as Add().
    /// </summary>
    public IEmfXML AddToComplexList()
    {
      return Add();
    }

    #endregion

    public override Type _GetArrayType()
    {
      return typeof(LocationTypeGPLinkCode);
    }
    
    public virtual string Xml
    {
      get
      {
        // GetType() is used, so a subclass is serialized as itself.
        return EmfXMLSerializer.ToXml(this, GetType());
      }
    }//public virtual string Xml
    
    
    public static LocationTypeGPLinkCodeCollection FromXml( string Xml )
    {
      LocationTypeGPLinkCodeCollection returnVal = (LocationTypeGPLinkCodeCollection)EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCodeCollection));
      returnVal._DeserializeFixParents(null);
      return returnVal;
    }//public static LocationTypeGPLinkCodeCollection FromXml( string Xml )
    
    public static LocationTypeGPLinkCodeCollection FromXml( string Xml, EmfXmlOptions xmlOptions )
    {
      LocationTypeGPLinkCodeCollection returnVal = (LocationTypeGPLinkCodeCollection)EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCodeCollection));
      // _AltatecOpts is set before _DeserializeFixParents so that call runs with the options
      // already in place.
      returnVal._AltatecOpts = xmlOptions;
      returnVal._DeserializeFixParents(null);
      return returnVal;
    }//public static LocationTypeGPLinkCodeCollection FromXml( string Xml, EmfXmlOptions xmlOptions )
    
    public static LocationTypeGPLinkCodeCollection FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )
    {
      return null;
    }//public static LocationTypeGPLinkCodeCollection FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )
    
    public static LocationTypeGPLinkCodeCollection FromLegacyXml( string Xml )
    {
      return null;
    }//public static LocationTypeGPLinkCodeCollection FromLegacyXml( string Xml )
    
    public class Enumerator : IEnumerator
    {
      private IEnumerator _enumerator ;
    
      public Enumerator( LocationTypeGPLinkCodeCollection Collection ) 
      {
        // The cast selects the CollectionBase enumerator. The typed GetEnumerator would build this
        // class again and recurse.
        _enumerator = ( (CollectionBase) Collection ).GetEnumerator() ;
      }//public Enumerator( LocationTypeGPLinkCodeCollection Collection )
    
      public virtual LocationTypeGPLinkCode Current 
      {
        get 
        {
          // The cast runs on every read. Reading before MoveNext or past the end throws
          // InvalidOperationException.
          return (LocationTypeGPLinkCode) _enumerator.Current ;
        }//get
      }//public virtual LocationTypeGPLinkCode Current 

      Object IEnumerator.Current
      {
        get
        {
          return Current ;
        }//get
      }//Object IEnumerator.Current
    
      public virtual void Reset() 
      {
        _enumerator.Reset() ;
      }//public virtual void Reset() 
    
      public virtual Boolean MoveNext() 
      {
        return _enumerator.MoveNext() ;
      }//public virtual Boolean MoveNext() 
    }//public class Enumerator : IEnumerator

  

  }//public class LocationTypeGPLinkCodeCollection : EmfXmlBaseCollection, IEmfComplexList
}//namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
