using System;
using System.Xml;
using Altatec.MessageFramework.Xml;
using System.Collections;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35{
#pragma warning disable 1587
///
///<summary>A collection that stores <see cref='PathologyTestTypeRangeInformation'/> objects.</summary>
///<seealso cref='PathologyTestTypeRangeInformation'/>
#pragma warning restore 1587
[Serializable()]
public class PathologyTestTypeRangeInformationCollection : EmfXmlBaseCollection, IEmfComplexList{
/// <summary>
/// Throws InvalidCastException if the stored object is not a PathologyTestTypeRangeInformation, and
/// ArgumentOutOfRangeException for an index outside 0..Count-1.
/// </summary>
public virtual PathologyTestTypeRangeInformation this[int index]{
get{
return ((PathologyTestTypeRangeInformation)(List[index]));
}
set{
// The value goes into the slot directly. AddToListAndApplyFilters is not called.
List[index] = value;
}
}

/// <summary> Convert collection to .NET array </summary>
public static PathologyTestTypeRangeInformation[] ToArray(PathologyTestTypeRangeInformationCollection PathologyTestTypeRangeInformationCollection)
{
// A null collection maps to null. FromArray does not mirror this: it maps a null array to an empty
// collection.
if ( PathologyTestTypeRangeInformationCollection == null) { return null;}
// When the collection is empty the result is a zero-length array.
return ((PathologyTestTypeRangeInformation[])PathologyTestTypeRangeInformationCollection.InnerList.ToArray(typeof(PathologyTestTypeRangeInformation)));
}
/// <summary> Convert .NET array to collection </summary>
public static PathologyTestTypeRangeInformationCollection FromArray(PathologyTestTypeRangeInformation[] Array){
PathologyTestTypeRangeInformationCollection collection = new PathologyTestTypeRangeInformationCollection();
// A null array yields an empty, parentless collection. Otherwise each element is added through
// Add, and so through AddToListAndApplyFilters, in array order.
if (Array == null) { return collection;}
for (int loop = 0; loop < Array.GetLength(0); loop++){
collection.Add(Array[loop]);
}
return collection;
}
#pragma warning disable 1587
///
///<summary>Add a <see cref='PathologyTestTypeRangeInformation'/> with the specified properties to the collection.</summary>
#pragma warning restore 1587
public virtual int Add(PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation)
{
return AddToListAndApplyFilters(PathologyTestTypeRangeInformation);
}

#pragma warning disable 1587
///
///<summary>Add a new <see cref='PathologyTestTypeRangeInformation'/> to the collection.</summary>
#pragma warning restore 1587
public virtual PathologyTestTypeRangeInformation Add()
{
// Constructed with this collection as parent, so the item is linked to its owner before it enters
// the list.
PathologyTestTypeRangeInformation local = new PathologyTestTypeRangeInformation(this);
// Uses List.Add directly. Add(PathologyTestTypeRangeInformation) is the overload that goes through
// AddToListAndApplyFilters.
List.Add(local);
return local;
}

#pragma warning disable 1587
///
///<summary>Add a collection <see cref='PathologyTestTypeRangeInformation'/>.</summary>
#pragma warning restore 1587
public virtual void AddRange(PathologyTestTypeRangeInformationCollection PathologyTestTypeRangeInformationCollection)
{
// Do not pass this collection itself: each List.Add changes the list being enumerated, and the
// enumerator throws InvalidOperationException. A null argument throws NullReferenceException.
System.Collections.IEnumerator Enumerator = PathologyTestTypeRangeInformationCollection.GetEnumerator();
while(Enumerator.MoveNext())
{
PathologyTestTypeRangeInformation current = ((PathologyTestTypeRangeInformation)(Enumerator.Current));
// Each item is appended as is, without AddToListAndApplyFilters.
List.Add(current);
}
}

#pragma warning disable 1587
///
///<summary>Gets a value indicating whether the collection contains the specified <see cref='PathologyTestTypeRangeInformation'/> object.</summary>
#pragma warning restore 1587
public virtual bool Contains(PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation)
{
return List.Contains(PathologyTestTypeRangeInformation);
}

#pragma warning disable 1587
///
///<summary>Remove a specific <see cref='PathologyTestTypeRangeInformation'/> from the collection.</summary>
#pragma warning restore 1587
public virtual void Remove(PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation){
// If the item is not present, ArgumentException is thrown. With equal duplicates, only the first
// is removed.
List.Remove(PathologyTestTypeRangeInformation);
}

#pragma warning disable 1587
///
///<summary>Insert a <see cref='PathologyTestTypeRangeInformation'/> in the collection at a specific location.</summary>
#pragma warning restore 1587
public virtual void Insert(int index, PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation)
{
// index may be 0 through Count, where Count appends. Any other value throws
// ArgumentOutOfRangeException.
List.Insert(index, PathologyTestTypeRangeInformation);
}

#pragma warning disable 1587
///
///<summary>The zero-based index of the specified value or -1 if it does not exist in the collection.</summary>
#pragma warning restore 1587
public virtual int IndexOf(PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation)
{
// Uses Equals for matching and returns the first matching position, or -1.
return List.IndexOf(PathologyTestTypeRangeInformation);
}
#pragma warning disable 1587
///
///<summary>Returns an enumerator that can iterate through the PathologyTestTypeRangeInformation ArrayList.</summary>
#pragma warning restore 1587
public virtual PathologyTestTypeRangeInformationCollection.Enumerator GetEnumerator()
{
return new PathologyTestTypeRangeInformationCollection.Enumerator(this);
}
public PathologyTestTypeRangeInformationCollection(IEmfXML parentObj) : base(parentObj) { }
public PathologyTestTypeRangeInformationCollection() : base(null){  }

////////////////////////// IEmfComplexList Methods
public IEmfXML AddToComplexList(){
// Lets IEmfComplexList callers add an element, already parented to this collection, without
// knowing its type.
return Add();
}


public override System.Type _GetArrayType()
{
 // Must be kept the same as the type used by the indexer and ToArray casts.
 return typeof(PathologyTestTypeRangeInformation);
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This property is intended for XML serialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public virtual System.String Xml
{
get{
// Serializing with the runtime type means a derived collection is written as its own type.
return EmfXMLSerializer.ToXml(this, this.GetType());
}}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologyTestTypeRangeInformationCollection FromXml(string Xml)
{
PathologyTestTypeRangeInformationCollection retObj = 
((PathologyTestTypeRangeInformationCollection) (EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeRangeInformationCollection))));
// Runs after the serializer has filled the list. It is passed null because a collection read by
// itself has no owning object.
retObj._DeserializeFixParents(null);
return retObj;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologyTestTypeRangeInformationCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
{
PathologyTestTypeRangeInformationCollection retObj = 
((PathologyTestTypeRangeInformationCollection) (EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeRangeInformationCollection))));
// The options are assigned before _DeserializeFixParents so they are in place should that step
// read them.
retObj._AltatecOpts= xmlOptions;
retObj._DeserializeFixParents(null);
return retObj;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologyTestTypeRangeInformationCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
{
return null;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologyTestTypeRangeInformationCollection FromLegacyXml(string Xml)
{
return null;
}
public class Enumerator : System.Collections.IEnumerator
{
private System.Collections.IEnumerator _enumerator;
public Enumerator(PathologyTestTypeRangeInformationCollection Collection)
{
// The cast calls CollectionBase.GetEnumerator. Without it, the typed GetEnumerator would return
// another Enumerator instead of the underlying one.
_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
}

public virtual PathologyTestTypeRangeInformation Current
{
get
{
// Throws InvalidOperationException before MoveNext is first called, after the end is reached, or
// if the list has been modified.
return ((PathologyTestTypeRangeInformation) (_enumerator.Current));
}
}

object System.Collections.IEnumerator.Current
{
get
{
// Satisfies the non-generic interface with the typed Current.
return Current;
}
}

public virtual void Reset()
{
_enumerator.Reset();
}

#pragma warning disable 1587
///
/// MoveNext
/// <returns> True if more <see cref='PathologyTestTypeRangeInformation'/> remain.</returns>
#pragma warning restore 1587
public virtual bool MoveNext()
{
return _enumerator.MoveNext();
}
}
}
}
