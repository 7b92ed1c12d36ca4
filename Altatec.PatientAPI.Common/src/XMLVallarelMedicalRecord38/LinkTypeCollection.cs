using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
  /// <summary>
  /// Typed list of LinkType items over EmfXmlBaseCollection.
  /// </summary>
  [Serializable]
  public class LinkTypeCollection : EmfXmlBaseCollection, IEmfComplexList
  {
    public virtual LinkType this[ int index ]
    {
      get
      {
        return (LinkType) List[ index ];
      }

      set
      {
        List[ index ] = value;
      }
    }//public virtual LinkType this[ int index ] 
    
    
    
    /// <summary>
    /// The copy is a new array, so later changes to the collection do not show in it. A null
    /// collection gives null.
    /// </summary>
    public static LinkType[] ToArray( LinkTypeCollection LinkTypeCollection )
    {
      if ( LinkTypeCollection == null )
      {
        return null;
      }

      return (LinkType[]) LinkTypeCollection.InnerList.ToArray( typeof( LinkType ) );
    }//public static LinkType[] ToArray( LinkTypeCollection LinkTypeCollection )



    /// <summary>
    /// Elements are added in array order through Add, so the filters apply to each one.
    /// </summary>
    public static LinkTypeCollection FromArray( LinkType[] Array )
    {    
      LinkTypeCollection lItems = new LinkTypeCollection();
      
      if ( Array == null )
      {
        return lItems;
      }
      
      for ( int i = 0; i < Array.GetLength( 0 ); i++ )
      {
        lItems.Add( Array[ i ] );
      }
      
      return lItems;
    }//public static LinkTypeCollection FromArray( LinkType[] Array )



    public virtual Int32 Add( LinkType LinkType )
    {
      return AddToListAndApplyFilters( LinkType );
    }//public virtual Int32 Add( LinkType LinkType )



    /// <summary>
    /// Skips AddToListAndApplyFilters, whereas Add(LinkType) does not.
    /// </summary>
    public virtual LinkType Add()
    {
      LinkType LinkType = new LinkType(
          this
        ) ;

      List.Add( LinkType ) ;
      
      return LinkType ;
    }//public virtual LinkType Add()



    /// <summary>
    /// Copies references without filtering. Adding a non-empty collection to itself throws
    /// InvalidOperationException mid-walk.
    /// </summary>
    public virtual void AddRange( LinkTypeCollection LinkTypeCollection )
    {
      IEnumerator lItems = LinkTypeCollection.GetEnumerator();

      while ( lItems.MoveNext() )
      {
        LinkType lItem = (LinkType) lItems.Current ;
        List.Add( lItem ) ;
      }
    }//public virtual void AddRange( LinkTypeCollection LinkTypeCollection )



    /// <summary>
    /// Matching uses Equals on the stored items.
    /// </summary>
    public virtual bool Contains( LinkType LinkType )
    {
      return List.Contains( LinkType );
    }//public virtual bool Contains( LinkType LinkType )



    public virtual void Remove( LinkType LinkType )
    {
      List.Remove( LinkType ) ;
    }//public virtual void Remove( LinkType LinkType )



    /// <summary>
    /// Valid indexes are 0 to Count inclusive. With an empty list only 0 is accepted.
    /// </summary>
    public virtual void Insert( Int32 index, LinkType LinkType )
    {
      List.Insert( index, LinkType ) ;
    }//public virtual void Insert( Int32 index, LinkType LinkType )



    public virtual Int32 IndexOf( LinkType LinkType )
    {
      return List.IndexOf( LinkType ) ;
    }//public virtual Int32 IndexOf( LinkType LinkType )



    public virtual LinkTypeCollection.Enumerator GetEnumerator()
    {
      return new LinkTypeCollection.Enumerator( this ) ;
    }//public virtual LinkTypeCollection.Enumerator GetEnumerator()

    public LinkTypeCollection( IEmfXML parentObj ) : base( parentObj )
    {
    }
    public LinkTypeCollection() : base( null )
    {
    }
    
    #region IEmfComplexList Members

    public IEmfXML AddToComplexList()
    {
      return Add();
    }

    #endregion

    /// <summary>
    /// Keep this in step with the element type used by the indexer casts.
    /// </summary>
    public override Type _GetArrayType()
    {
      return typeof(LinkType);
    }
    
    public virtual string Xml
    {
      get
      {
        // Serializes with GetType(), so a derived collection keeps its own type in the output.
        return EmfXMLSerializer.ToXml(this, GetType());
      }
    }//public virtual string Xml
    
    
    public static LinkTypeCollection FromXml( string Xml )
    {
      LinkTypeCollection returnVal = (LinkTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(LinkTypeCollection));
      returnVal._DeserializeFixParents(null);
      return returnVal;
    }//public static LinkTypeCollection FromXml( string Xml )
    
    public static LinkTypeCollection FromXml( string Xml, EmfXmlOptions xmlOptions )
    {
      // _AltatecOpts is assigned before _DeserializeFixParents, so that call runs with the options
      // in place.
      LinkTypeCollection returnVal = (LinkTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(LinkTypeCollection));
      returnVal._AltatecOpts = xmlOptions;
      returnVal._DeserializeFixParents(null);
      return returnVal;
    }//public static LinkTypeCollection FromXml( string Xml, EmfXmlOptions xmlOptions )
    
    public static LinkTypeCollection FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )
    {
      return null;
    }//public static LinkTypeCollection FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )
    
    public static LinkTypeCollection FromLegacyXml( string Xml )
    {
      return null;
    }//public static LinkTypeCollection FromLegacyXml( string Xml )
    
    public class Enumerator : IEnumerator
    {
      private IEnumerator _enumerator ;
    
      public Enumerator( LinkTypeCollection Collection ) 
      {
        // Going through CollectionBase matters: the typed GetEnumerator would create another
        // Enumerator and never return.
        _enumerator = ( (CollectionBase) Collection ).GetEnumerator() ;
      }//public Enumerator( LinkTypeCollection Collection )
    
      public virtual LinkType Current 
      {
        get 
        {
          // Reading Current before MoveNext, or after it returns false, throws
          // InvalidOperationException from the inner enumerator.
          return (LinkType) _enumerator.Current ;
        }//get
      }//public virtual LinkType Current 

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

  

  }//public class LinkTypeCollection : EmfXmlBaseCollection, IEmfComplexList
}//namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
