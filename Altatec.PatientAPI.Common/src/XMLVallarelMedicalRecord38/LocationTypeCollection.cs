using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
  /// <summary>
  /// Typed list of LocationType items over EmfXmlBaseCollection.
  /// </summary>
  [Serializable]
  public class LocationTypeCollection : EmfXmlBaseCollection, IEmfComplexList
  {
    /// <summary>
    /// Writes go through List, so CollectionBase validation hooks run. A slot holding another type
    /// makes the getter throw InvalidCastException.
    /// </summary>
    public virtual LocationType this[ int index ]
    {
      get
      {
        return (LocationType) List[ index ];
      }

      set
      {
        List[ index ] = value;
      }
    }//public virtual LocationType this[ int index ] 
    
    
    
    /// <summary>
    /// Null in gives null out, and an empty collection gives a zero-length array.
    /// </summary>
    public static LocationType[] ToArray( LocationTypeCollection LocationTypeCollection )
    {
      if ( LocationTypeCollection == null )
      {
        return null;
      }

      return (LocationType[]) LocationTypeCollection.InnerList.ToArray( typeof( LocationType ) );
    }//public static LocationType[] ToArray( LocationTypeCollection LocationTypeCollection )



    /// <summary>
    /// A null array gives an empty, parentless collection rather than null.
    /// </summary>
    public static LocationTypeCollection FromArray( LocationType[] Array )
    {    
      LocationTypeCollection lItems = new LocationTypeCollection();
      
      if ( Array == null )
      {
        return lItems;
      }
      
      for ( int i = 0; i < Array.GetLength( 0 ); i++ )
      {
        lItems.Add( Array[ i ] );
      }
      
      return lItems;
    }//public static LocationTypeCollection FromArray( LocationType[] Array )



    public virtual Int32 Add( LocationType LocationType )
    {
      return AddToListAndApplyFilters( LocationType );
    }//public virtual Int32 Add( LocationType LocationType )



    /// <summary>
    /// The new item gets this collection as its parent and is added without the filters.
    /// </summary>
    public virtual LocationType Add()
    {
      LocationType LocationType = new LocationType(
          this
        ) ;

      List.Add( LocationType ) ;
      
      return LocationType ;
    }//public virtual LocationType Add()



    /// <summary>
    /// A null argument throws NullReferenceException. A non-empty collection passed to its own
    /// AddRange throws InvalidOperationException because the list grows while it is enumerated.
    /// </summary>
    public virtual void AddRange( LocationTypeCollection LocationTypeCollection )
    {
      IEnumerator lItems = LocationTypeCollection.GetEnumerator();

      while ( lItems.MoveNext() )
      {
        LocationType lItem = (LocationType) lItems.Current ;
        List.Add( lItem ) ;
      }
    }//public virtual void AddRange( LocationTypeCollection LocationTypeCollection )



    public virtual bool Contains( LocationType LocationType )
    {
      return List.Contains( LocationType );
    }//public virtual bool Contains( LocationType LocationType )



    /// <summary>
    /// Removing an item that is not present makes CollectionBase throw ArgumentException.
    /// </summary>
    public virtual void Remove( LocationType LocationType )
    {
      List.Remove( LocationType ) ;
    }//public virtual void Remove( LocationType LocationType )



    /// <summary>
    /// With two items, index 2 appends and index 3 throws ArgumentOutOfRangeException.
    /// </summary>
    public virtual void Insert( Int32 index, LocationType LocationType )
    {
      List.Insert( index, LocationType ) ;
    }//public virtual void Insert( Int32 index, LocationType LocationType )



    /// <summary>
    /// Gives -1 when nothing matches.
    /// </summary>
    public virtual Int32 IndexOf( LocationType LocationType )
    {
      return List.IndexOf( LocationType ) ;
    }//public virtual Int32 IndexOf( LocationType LocationType )



    public virtual LocationTypeCollection.Enumerator GetEnumerator()
    {
      return new LocationTypeCollection.Enumerator( this ) ;
    }//public virtual LocationTypeCollection.Enumerator GetEnumerator()

    public LocationTypeCollection( IEmfXML parentObj ) : base( parentObj )
    {
    }
    public LocationTypeCollection() : base( null )
    {
    }
    
    #region IEmfComplexList Members

    /// <summary>
    /// This is what IEmfComplexList callers use to grow the list. It behaves exactly like Add().
    /// </summary>
    public IEmfXML AddToComplexList()
    {
      return Add();
    }

    #endregion

    /// <summary>
    /// Must match the type the indexer casts to.
    /// </summary>
    public override Type _GetArrayType()
    {
      return typeof(LocationType);
    }
    
    public virtual string Xml
    {
      get
      {
        return EmfXMLSerializer.ToXml(this, GetType());
      }
    }//public virtual string Xml
    
    
    public static LocationTypeCollection FromXml( string Xml )
    {
      LocationTypeCollection returnVal = (LocationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeCollection));
      returnVal._DeserializeFixParents(null);
      return returnVal;
    }//public static LocationTypeCollection FromXml( string Xml )
    
    public static LocationTypeCollection FromXml( string Xml, EmfXmlOptions xmlOptions )
    {
      // The options are set before _DeserializeFixParents. Keep that order so the call runs with
      // them in place.
      LocationTypeCollection returnVal = (LocationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeCollection));
      returnVal._AltatecOpts = xmlOptions;
      returnVal._DeserializeFixParents(null);
      return returnVal;
    }//public static LocationTypeCollection FromXml( string Xml, EmfXmlOptions xmlOptions )
    
    public static LocationTypeCollection FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )
    {
      return null;
    }//public static LocationTypeCollection FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )
    
    public static LocationTypeCollection FromLegacyXml( string Xml )
    {
      return null;
    }//public static LocationTypeCollection FromLegacyXml( string Xml )
    
    public class Enumerator : IEnumerator
    {
      private IEnumerator _enumerator ;
    
      public Enumerator( LocationTypeCollection Collection ) 
      {
        // The cast to CollectionBase reaches the base enumerator. Without it the typed
        // GetEnumerator would recurse.
        _enumerator = ( (CollectionBase) Collection ).GetEnumerator() ;
      }//public Enumerator( LocationTypeCollection Collection )
    
      public virtual LocationType Current 
      {
        get 
        {
          return (LocationType) _enumerator.Current ;
        }//get
      }//public virtual LocationType Current 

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
    
      /// <summary>
      /// Once the collection changes, the next MoveNext throws InvalidOperationException.
      /// </summary>
      public virtual Boolean MoveNext() 
      {
        return _enumerator.MoveNext() ;
      }//public virtual Boolean MoveNext() 
    }//public class Enumerator : IEnumerator

  

  }//public class LocationTypeCollection : EmfXmlBaseCollection, IEmfComplexList
}//namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
