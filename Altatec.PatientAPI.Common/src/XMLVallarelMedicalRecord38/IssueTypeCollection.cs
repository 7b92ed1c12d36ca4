using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
  /// <summary>
  /// Typed list of IssueType items over EmfXmlBaseCollection, exposed to the XML layer through
  /// IEmfComplexList.
  /// </summary>
  [Serializable]
  public class IssueTypeCollection : EmfXmlBaseCollection, IEmfComplexList
  {
    /// <summary>
    /// Both accessors go through List, so the CollectionBase hooks run. The getter throws
    /// InvalidCastException if the slot holds another type.
    /// </summary>
    public virtual IssueType this[ int index ]
    {
      get
      {
        return (IssueType) List[ index ];
      }

      set
      {
        List[ index ] = value;
      }
    }//public virtual IssueType this[ int index ] 
    
    
    
    public static IssueType[] ToArray( IssueTypeCollection IssueTypeCollection )
    {
      if ( IssueTypeCollection == null )
      {
        return null;
      }

      // A null collection gives null, not an empty array.
      return (IssueType[]) IssueTypeCollection.InnerList.ToArray( typeof( IssueType ) );
    }//public static IssueType[] ToArray( IssueTypeCollection IssueTypeCollection )



    /// <summary>
    /// The result never has a parent, because the parameterless constructor passes null. A null
    /// array gives an empty collection.
    /// </summary>
    public static IssueTypeCollection FromArray( IssueType[] Array )
    {    
      IssueTypeCollection lItems = new IssueTypeCollection();
      
      if ( Array == null )
      {
        return lItems;
      }
      
      for ( int i = 0; i < Array.GetLength( 0 ); i++ )
      {
        lItems.Add( Array[ i ] );
      }
      
      return lItems;
    }//public static IssueTypeCollection FromArray( IssueType[] Array )



    public virtual Int32 Add( IssueType IssueType )
    {
      // Returns whatever AddToListAndApplyFilters returns, so callers should not assume it is
      // always the new index.
      return AddToListAndApplyFilters( IssueType );
    }//public virtual Int32 Add( IssueType IssueType )



    /// <summary>
    /// Returns the new blank item so the caller can fill it in place. It is parented to this
    /// collection and bypasses the filters.
    /// </summary>
    public virtual IssueType Add()
    {
      IssueType IssueType = new IssueType(
          this
        ) ;

      List.Add( IssueType ) ;
      
      return IssueType ;
    }//public virtual IssueType Add()



    /// <summary>
    /// The filters do not run here, unlike Add(IssueType) and FromArray.
    /// </summary>
    public virtual void AddRange( IssueTypeCollection IssueTypeCollection )
    {
      IEnumerator lItems = IssueTypeCollection.GetEnumerator();

      while ( lItems.MoveNext() )
      {
        IssueType lItem = (IssueType) lItems.Current ;
        List.Add( lItem ) ;
      }
    }//public virtual void AddRange( IssueTypeCollection IssueTypeCollection )



    public virtual bool Contains( IssueType IssueType )
    {
      return List.Contains( IssueType );
    }//public virtual bool Contains( IssueType IssueType )



    /// <summary>
    /// An item that is not present makes CollectionBase throw ArgumentException. It is not ignored.
    /// </summary>
    public virtual void Remove( IssueType IssueType )
    {
      List.Remove( IssueType ) ;
    }//public virtual void Remove( IssueType IssueType )



    public virtual void Insert( Int32 index, IssueType IssueType )
    {
      List.Insert( index, IssueType ) ;
    }//public virtual void Insert( Int32 index, IssueType IssueType )



    /// <summary>
    /// Returns -1 when the item is absent. Matching uses Equals.
    /// </summary>
    public virtual Int32 IndexOf( IssueType IssueType )
    {
      return List.IndexOf( IssueType ) ;
    }//public virtual Int32 IndexOf( IssueType IssueType )



    public virtual IssueTypeCollection.Enumerator GetEnumerator()
    {
      return new IssueTypeCollection.Enumerator( this ) ;
    }//public virtual IssueTypeCollection.Enumerator GetEnumerator()

    public IssueTypeCollection( IEmfXML parentObj ) : base( parentObj )
    {
    }
    public IssueTypeCollection() : base( null )
    {
    }
    
    #region IEmfComplexList Members

    /// <summary>
    /// The IEmfComplexList entry point gives the same parented, unfiltered item as Add().
    /// </summary>
    public IEmfXML AddToComplexList()
    {
      return Add();
    }

    #endregion

    public override Type _GetArrayType()
    {
      return typeof(IssueType);
    }
    
    public virtual string Xml
    {
      get
      {
        return EmfXMLSerializer.ToXml(this, GetType());
      }
    }//public virtual string Xml
    
    
    public static IssueTypeCollection FromXml( string Xml )
    {
      IssueTypeCollection returnVal = (IssueTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(IssueTypeCollection));
      returnVal._DeserializeFixParents(null);
      return returnVal;
    }//public static IssueTypeCollection FromXml( string Xml )
    
    public static IssueTypeCollection FromXml( string Xml, EmfXmlOptions xmlOptions )
    {
      // This overload sets _AltatecOpts; the single-argument one leaves it at whatever the
      // serializer produced.
      IssueTypeCollection returnVal = (IssueTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(IssueTypeCollection));
      returnVal._AltatecOpts = xmlOptions;
      returnVal._DeserializeFixParents(null);
      return returnVal;
    }//public static IssueTypeCollection FromXml( string Xml, EmfXmlOptions xmlOptions )
    
    public static IssueTypeCollection FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )
    {
      return null;
    }//public static IssueTypeCollection FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )
    
    public static IssueTypeCollection FromLegacyXml( string Xml )
    {
      return null;
    }//public static IssueTypeCollection FromLegacyXml( string Xml )
    
    public class Enumerator : IEnumerator
    {
      private IEnumerator _enumerator ;
    
      public Enumerator( IssueTypeCollection Collection ) 
      {
        // The cast to CollectionBase avoids the typed GetEnumerator, which would construct this
        // class again and recurse.
        _enumerator = ( (CollectionBase) Collection ).GetEnumerator() ;
      }//public Enumerator( IssueTypeCollection Collection )
    
      public virtual IssueType Current 
      {
        get 
        {
          return (IssueType) _enumerator.Current ;
        }//get
      }//public virtual IssueType Current 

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

  

  }//public class IssueTypeCollection : EmfXmlBaseCollection, IEmfComplexList
}//namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
