using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
  /// <summary>
  /// Typed list of InvestigationType items over EmfXmlBaseCollection. Every cast in this class
  /// assumes no other element type ever reaches the inner list.
  /// </summary>
  [Serializable]
  public class InvestigationTypeCollection : EmfXmlBaseCollection, IEmfComplexList
  {
    public virtual InvestigationType this[ int index ]
    {
      get
      {
        return (InvestigationType) List[ index ];
      }

      set
      {
        List[ index ] = value;
      }
    }//public virtual InvestigationType this[ int index ] 
    
    
    
    /// <summary>
    /// A null collection gives null, and an empty one gives a zero-length array. Any element that
    /// is not an InvestigationType makes the copy throw InvalidCastException.
    /// </summary>
    public static InvestigationType[] ToArray( InvestigationTypeCollection InvestigationTypeCollection )
    {
      if ( InvestigationTypeCollection == null )
      {
        return null;
      }

      return (InvestigationType[]) InvestigationTypeCollection.InnerList.ToArray( typeof( InvestigationType ) );
    }//public static InvestigationType[] ToArray( InvestigationTypeCollection InvestigationTypeCollection )



    public static InvestigationTypeCollection FromArray( InvestigationType[] Array )
    {    
      InvestigationTypeCollection lItems = new InvestigationTypeCollection();
      
      // Unlike ToArray, a null array gives an empty collection rather than null.
      if ( Array == null )
      {
        return lItems;
      }
      
      for ( int i = 0; i < Array.GetLength( 0 ); i++ )
      {
        // Each element goes through Add so that it passes AddToListAndApplyFilters.
        lItems.Add( Array[ i ] );
      }
      
      return lItems;
    }//public static InvestigationTypeCollection FromArray( InvestigationType[] Array )



    public virtual Int32 Add( InvestigationType InvestigationType )
    {
      return AddToListAndApplyFilters( InvestigationType );
    }//public virtual Int32 Add( InvestigationType InvestigationType )



    /// <summary>
    /// The new item is built with this collection as its parent. It goes straight into List and
    /// skips AddToListAndApplyFilters.
    /// </summary>
    public virtual InvestigationType Add()
    {
      InvestigationType InvestigationType = new InvestigationType(
          this
        ) ;

      List.Add( InvestigationType ) ;
      
      return InvestigationType ;
    }//public virtual InvestigationType Add()



    /// <summary>
    /// Items are added by reference and skip the filters. A null argument throws
    /// NullReferenceException. Passing a non-empty collection to its own AddRange throws
    /// InvalidOperationException, because the list grows while it is being walked.
    /// </summary>
    public virtual void AddRange( InvestigationTypeCollection InvestigationTypeCollection )
    {
      IEnumerator lItems = InvestigationTypeCollection.GetEnumerator();

      while ( lItems.MoveNext() )
      {
        InvestigationType lItem = (InvestigationType) lItems.Current ;
        List.Add( lItem ) ;
      }
    }//public virtual void AddRange( InvestigationTypeCollection InvestigationTypeCollection )



    public virtual bool Contains( InvestigationType InvestigationType )
    {
      return List.Contains( InvestigationType );
    }//public virtual bool Contains( InvestigationType InvestigationType )



    /// <summary>
    /// CollectionBase throws ArgumentException when the item is not in the list.
    /// </summary>
    public virtual void Remove( InvestigationType InvestigationType )
    {
      List.Remove( InvestigationType ) ;
    }//public virtual void Remove( InvestigationType InvestigationType )



    /// <summary>
    /// index may run from 0 to Count, and Count appends. With three items, 3 appends and 4 throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public virtual void Insert( Int32 index, InvestigationType InvestigationType )
    {
      List.Insert( index, InvestigationType ) ;
    }//public virtual void Insert( Int32 index, InvestigationType InvestigationType )



    public virtual Int32 IndexOf( InvestigationType InvestigationType )
    {
      return List.IndexOf( InvestigationType ) ;
    }//public virtual Int32 IndexOf( InvestigationType InvestigationType )



    public virtual InvestigationTypeCollection.Enumerator GetEnumerator()
    {
      return new InvestigationTypeCollection.Enumerator( this ) ;
    }//public virtual InvestigationTypeCollection.Enumerator GetEnumerator()

    public InvestigationTypeCollection( IEmfXML parentObj ) : base( parentObj )
    {
    }
    public InvestigationTypeCollection() : base( null )
    {
    }
    
    #region IEmfComplexList Members

    public IEmfXML AddToComplexList()
    {
      return Add();
    }

    #endregion

    /// <summary>
    /// This must name the same type the indexer and enumerator cast to.
    /// </summary>
    public override Type _GetArrayType()
    {
      return typeof(InvestigationType);
    }
    
    public virtual string Xml
    {
      get
      {
        // The runtime type is used, so a subclass is written as that subclass.
        return EmfXMLSerializer.ToXml(this, GetType());
      }
    }//public virtual string Xml
    
    
    public static InvestigationTypeCollection FromXml( string Xml )
    {
      InvestigationTypeCollection returnVal = (InvestigationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeCollection));
      returnVal._DeserializeFixParents(null);
      return returnVal;
    }//public static InvestigationTypeCollection FromXml( string Xml )
    
    public static InvestigationTypeCollection FromXml( string Xml, EmfXmlOptions xmlOptions )
    {
      InvestigationTypeCollection returnVal = (InvestigationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeCollection));
      // Options are assigned before _DeserializeFixParents, so that call runs with them already in
      // place.
      returnVal._AltatecOpts = xmlOptions;
      returnVal._DeserializeFixParents(null);
      return returnVal;
    }//public static InvestigationTypeCollection FromXml( string Xml, EmfXmlOptions xmlOptions )
    
    public static InvestigationTypeCollection FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )
    {
      return null;
    }//public static InvestigationTypeCollection FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )
    
    public static InvestigationTypeCollection FromLegacyXml( string Xml )
    {
      return null;
    }//public static InvestigationTypeCollection FromLegacyXml( string Xml )
    
    public class Enumerator : IEnumerator
    {
      private IEnumerator _enumerator ;
    
      public Enumerator( InvestigationTypeCollection Collection ) 
      {
        // The cast to CollectionBase reaches the base enumerator. Calling the typed GetEnumerator
        // here would build another Enumerator and recurse without end.
        _enumerator = ( (CollectionBase) Collection ).GetEnumerator() ;
      }//public Enumerator( InvestigationTypeCollection Collection )
    
      public virtual InvestigationType Current 
      {
        get 
        {
          return (InvestigationType) _enumerator.Current ;
        }//get
      }//public virtual InvestigationType Current 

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

  

  }//public class InvestigationTypeCollection : EmfXmlBaseCollection, IEmfComplexList
}//namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
