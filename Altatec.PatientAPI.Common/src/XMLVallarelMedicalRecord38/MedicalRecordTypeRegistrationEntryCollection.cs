using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
  /// <summary>
  /// Typed list of MedicalRecordTypeRegistrationEntry items over EmfXmlBaseCollection, exposed to
  /// the XML layer through IEmfComplexList.
  /// </summary>
  [Serializable]
  public class MedicalRecordTypeRegistrationEntryCollection : EmfXmlBaseCollection, IEmfComplexList
  {
    /// <summary>
    /// Both accessors go through List, so CollectionBase hooks apply. The getter throws
    /// InvalidCastException if the slot holds another type.
    /// </summary>
    public virtual MedicalRecordTypeRegistrationEntry this[ int index ]
    {
      get
      {
        return (MedicalRecordTypeRegistrationEntry) List[ index ];
      }

      set
      {
        List[ index ] = value;
      }
    }//public virtual MedicalRecordTypeRegistrationEntry this[ int index ] 
    
    
    
    /// <summary>
    /// A null collection gives null and an empty one gives a zero-length array. The copy is a new
    /// array, so later list changes do not show in it.
    /// </summary>
    public static MedicalRecordTypeRegistrationEntry[] ToArray( MedicalRecordTypeRegistrationEntryCollection MedicalRecordTypeRegistrationEntryCollection )
    {
      if ( MedicalRecordTypeRegistrationEntryCollection == null )
      {
        return null;
      }

      return (MedicalRecordTypeRegistrationEntry[]) MedicalRecordTypeRegistrationEntryCollection.InnerList.ToArray( typeof( MedicalRecordTypeRegistrationEntry ) );
    }//public static MedicalRecordTypeRegistrationEntry[] ToArray( MedicalRecordTypeRegistrationEntryCollection MedicalRecordTypeRegistrationEntryCollection )



    /// <summary>
    /// Asymmetric with ToArray: a null array gives an empty collection, never null. The result has
    /// no parent because the parameterless constructor passes null.
    /// </summary>
    public static MedicalRecordTypeRegistrationEntryCollection FromArray( MedicalRecordTypeRegistrationEntry[] Array )
    {    
      MedicalRecordTypeRegistrationEntryCollection lItems = new MedicalRecordTypeRegistrationEntryCollection();
      
      if ( Array == null )
      {
        return lItems;
      }
      
      for ( int i = 0; i < Array.GetLength( 0 ); i++ )
      {
        // Each element goes through Add, so AddToListAndApplyFilters sees it.
        lItems.Add( Array[ i ] );
      }
      
      return lItems;
    }//public static MedicalRecordTypeRegistrationEntryCollection FromArray( MedicalRecordTypeRegistrationEntry[] Array )



    public virtual Int32 Add( MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry )
    {
      // Callers get whatever AddToListAndApplyFilters returns.
      return AddToListAndApplyFilters( MedicalRecordTypeRegistrationEntry );
    }//public virtual Int32 Add( MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry )



    /// <summary>
    /// The new entry takes this collection as its parent and skips the filters. It is returned
    /// blank for the caller to fill.
    /// </summary>
    public virtual MedicalRecordTypeRegistrationEntry Add()
    {
      MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry = new MedicalRecordTypeRegistrationEntry(
          this
        ) ;

      List.Add( MedicalRecordTypeRegistrationEntry ) ;
      
      return MedicalRecordTypeRegistrationEntry ;
    }//public virtual MedicalRecordTypeRegistrationEntry Add()



    /// <summary>
    /// Items are copied by reference without filtering. A null argument throws
    /// NullReferenceException. A non-empty collection passed to its own AddRange throws
    /// InvalidOperationException when the walk sees the list grow.
    /// </summary>
    public virtual void AddRange( MedicalRecordTypeRegistrationEntryCollection MedicalRecordTypeRegistrationEntryCollection )
    {
      IEnumerator lItems = MedicalRecordTypeRegistrationEntryCollection.GetEnumerator();

      while ( lItems.MoveNext() )
      {
        MedicalRecordTypeRegistrationEntry lItem = (MedicalRecordTypeRegistrationEntry) lItems.Current ;
        List.Add( lItem ) ;
      }
    }//public virtual void AddRange( MedicalRecordTypeRegistrationEntryCollection MedicalRecordTypeRegistrationEntryCollection )



    /// <summary>
    /// Matching uses Equals on stored items.
    /// </summary>
    public virtual bool Contains( MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry )
    {
      return List.Contains( MedicalRecordTypeRegistrationEntry );
    }//public virtual bool Contains( MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry )



    /// <summary>
    /// If the entry is not present, CollectionBase throws ArgumentException rather than doing
    /// nothing.
    /// </summary>
    public virtual void Remove( MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry )
    {
      List.Remove( MedicalRecordTypeRegistrationEntry ) ;
    }//public virtual void Remove( MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry )



    /// <summary>
    /// Accepted indexes are 0 to Count. With three entries, 3 appends and 4 throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public virtual void Insert( Int32 index, MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry )
    {
      List.Insert( index, MedicalRecordTypeRegistrationEntry ) ;
    }//public virtual void Insert( Int32 index, MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry )



    public virtual Int32 IndexOf( MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry )
    {
      // Returns -1 for an entry that is not found.
      return List.IndexOf( MedicalRecordTypeRegistrationEntry ) ;
    }//public virtual Int32 IndexOf( MedicalRecordTypeRegistrationEntry MedicalRecordTypeRegistrationEntry )



    public virtual MedicalRecordTypeRegistrationEntryCollection.Enumerator GetEnumerator()
    {
      return new MedicalRecordTypeRegistrationEntryCollection.Enumerator( this ) ;
    }//public virtual MedicalRecordTypeRegistrationEntryCollection.Enumerator GetEnumerator()

    public MedicalRecordTypeRegistrationEntryCollection( IEmfXML parentObj ) : base( parentObj )
    {
    }
    public MedicalRecordTypeRegistrationEntryCollection() : base( null )
    {
    }
    
    #region IEmfComplexList Members

    /// <summary>
    /// Used by IEmfComplexList callers. It is identical to Add(), so the new entry is parented and
    /// unfiltered.
    /// </summary>
    public IEmfXML AddToComplexList()
    {
      return Add();
    }

    #endregion

    /// <summary>
    /// Keep this in step with the type cast in the indexer and enumerator.
    /// </summary>
    public override Type _GetArrayType()
    {
      return typeof(MedicalRecordTypeRegistrationEntry);
    }
    
    public virtual string Xml
    {
      get
      {
        // The runtime type is serialized, so a derived collection keeps its own type.
        return EmfXMLSerializer.ToXml(this, GetType());
      }
    }//public virtual string Xml
    
    
    public static MedicalRecordTypeRegistrationEntryCollection FromXml( string Xml )
    {
      MedicalRecordTypeRegistrationEntryCollection returnVal = (MedicalRecordTypeRegistrationEntryCollection)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeRegistrationEntryCollection));
      returnVal._DeserializeFixParents(null);
      return returnVal;
    }//public static MedicalRecordTypeRegistrationEntryCollection FromXml( string Xml )
    
    public static MedicalRecordTypeRegistrationEntryCollection FromXml( string Xml, EmfXmlOptions xmlOptions )
    {
      MedicalRecordTypeRegistrationEntryCollection returnVal = (MedicalRecordTypeRegistrationEntryCollection)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeRegistrationEntryCollection));
      // Options must be assigned before _DeserializeFixParents so that call runs with them in
      // place. The one-argument overload leaves _AltatecOpts as deserialized.
      returnVal._AltatecOpts = xmlOptions;
      returnVal._DeserializeFixParents(null);
      return returnVal;
    }//public static MedicalRecordTypeRegistrationEntryCollection FromXml( string Xml, EmfXmlOptions xmlOptions )
    
    public static MedicalRecordTypeRegistrationEntryCollection FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )
    {
      return null;
    }//public static MedicalRecordTypeRegistrationEntryCollection FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )
    
    public static MedicalRecordTypeRegistrationEntryCollection FromLegacyXml( string Xml )
    {
      return null;
    }//public static MedicalRecordTypeRegistrationEntryCollection FromLegacyXml( string Xml )
    
    public class Enumerator : IEnumerator
    {
      private IEnumerator _enumerator ;
    
      public Enumerator( MedicalRecordTypeRegistrationEntryCollection Collection ) 
      {
        // The CollectionBase cast is required. The typed GetEnumerator would construct another
        // Enumerator here and recurse without end.
        _enumerator = ( (CollectionBase) Collection ).GetEnumerator() ;
      }//public Enumerator( MedicalRecordTypeRegistrationEntryCollection Collection )
    
      public virtual MedicalRecordTypeRegistrationEntry Current 
      {
        get 
        {
          // Throws InvalidOperationException if read before MoveNext or after it returns false.
          return (MedicalRecordTypeRegistrationEntry) _enumerator.Current ;
        }//get
      }//public virtual MedicalRecordTypeRegistrationEntry Current 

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
      /// Throws InvalidOperationException once the collection has changed since this enumerator was
      /// created.
      /// </summary>
      public virtual Boolean MoveNext() 
      {
        return _enumerator.MoveNext() ;
      }//public virtual Boolean MoveNext() 
    }//public class Enumerator : IEnumerator

  

  }//public class MedicalRecordTypeRegistrationEntryCollection : EmfXmlBaseCollection, IEmfComplexList
}//namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
