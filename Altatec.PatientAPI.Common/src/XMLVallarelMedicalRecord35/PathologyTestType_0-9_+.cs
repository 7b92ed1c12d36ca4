using System;
using System.Xml;
using Altatec.MessageFramework.Xml;
using System.Collections;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35{
#pragma warning disable 1587
///
///<summary>A collection that stores <see cref='PathologyTestType'/> objects.</summary>
///<seealso cref='PathologyTestType'/>
#pragma warning restore 1587
[Serializable()]
public class PathologyTestTypeCollection : EmfXmlBaseCollection, IEmfComplexList{
/// <summary>
/// Throws InvalidCastException if the slot holds a different type, and ArgumentOutOfRangeException
/// for an index outside 0..Count-1.
/// </summary>
public virtual PathologyTestType this[int index]{
get{
return ((PathologyTestType)(List[index]));
}
set{
// Stores directly, without AddToListAndApplyFilters.
List[index] = value;
}
}

/// <summary> Convert collection to .NET array </summary>
public static PathologyTestType[] ToArray(PathologyTestTypeCollection PathologyTestTypeCollection)
{
// Returns null for null, while FromArray returns an empty collection for null, so converting back
// and forth does not keep null.
if ( PathologyTestTypeCollection == null) { return null;}
// An empty collection yields an empty array.
return ((PathologyTestType[])PathologyTestTypeCollection.InnerList.ToArray(typeof(PathologyTestType)));
}
/// <summary> Convert .NET array to collection </summary>
public static PathologyTestTypeCollection FromArray(PathologyTestType[] Array){
PathologyTestTypeCollection collection = new PathologyTestTypeCollection();
// The collection has no parent. Each element goes through Add and therefore through
// AddToListAndApplyFilters.
if (Array == null) { return collection;}
for (int loop = 0; loop < Array.GetLength(0); loop++){
collection.Add(Array[loop]);
}
return collection;
}
#pragma warning disable 1587
///
///<summary>Add a <see cref='PathologyTestType'/> with the specified properties to the collection.</summary>
#pragma warning restore 1587
public virtual int Add(PathologyTestType PathologyTestType)
{
return AddToListAndApplyFilters(PathologyTestType);
}

#pragma warning disable 1587
///
///<summary>Add a new <see cref='PathologyTestType'/> to the collection.</summary>
#pragma warning restore 1587
public virtual PathologyTestType Add()
{
// The new item receives this collection as its parent before it is added.
PathologyTestType local = new PathologyTestType(this);
// Plain List.Add, so AddToListAndApplyFilters is not called, unlike Add(PathologyTestType).
List.Add(local);
return local;
}

#pragma warning disable 1587
///
///<summary>Add a collection <see cref='PathologyTestType'/>.</summary>
#pragma warning restore 1587
public virtual void AddRange(PathologyTestTypeCollection PathologyTestTypeCollection)
{
// The source must be a different collection: adding to List while walking it makes the enumerator
// throw InvalidOperationException. Null throws NullReferenceException.
System.Collections.IEnumerator Enumerator = PathologyTestTypeCollection.GetEnumerator();
while(Enumerator.MoveNext())
{
PathologyTestType current = ((PathologyTestType)(Enumerator.Current));
// Added without AddToListAndApplyFilters.
List.Add(current);
}
}

#pragma warning disable 1587
///
///<summary>Gets a value indicating whether the collection contains the specified <see cref='PathologyTestType'/> object.</summary>
#pragma warning restore 1587
public virtual bool Contains(PathologyTestType PathologyTestType)
{
return List.Contains(PathologyTestType);
}

#pragma warning disable 1587
///
///<summary>Remove a specific <see cref='PathologyTestType'/> from the collection.</summary>
#pragma warning restore 1587
public virtual void Remove(PathologyTestType PathologyTestType){
// Throws ArgumentException when the item is absent. Only the first of several equal items is
// removed.
List.Remove(PathologyTestType);
}

#pragma warning disable 1587
///
///<summary>Insert a <see cref='PathologyTestType'/> in the collection at a specific location.</summary>
#pragma warning restore 1587
public virtual void Insert(int index, PathologyTestType PathologyTestType)
{
// index may be Count to append. Values outside 0..Count throw ArgumentOutOfRangeException.
List.Insert(index, PathologyTestType);
}

#pragma warning disable 1587
///
///<summary>The zero-based index of the specified value or -1 if it does not exist in the collection.</summary>
#pragma warning restore 1587
public virtual int IndexOf(PathologyTestType PathologyTestType)
{
// Equals decides a match, and the earliest position wins.
return List.IndexOf(PathologyTestType);
}
#pragma warning disable 1587
///
///<summary>Returns an enumerator that can iterate through the PathologyTestType ArrayList.</summary>
#pragma warning restore 1587
public virtual PathologyTestTypeCollection.Enumerator GetEnumerator()
{
return new PathologyTestTypeCollection.Enumerator(this);
}
public PathologyTestTypeCollection(IEmfXML parentObj) : base(parentObj) { }
public PathologyTestTypeCollection() : base(null){  }

////////////////////////// IEmfComplexList Methods
public IEmfXML AddToComplexList(){
// IEmfComplexList entry point that adds a parented PathologyTestType without the caller naming the
// type.
return Add();
}


public override System.Type _GetArrayType()
{
 // Must agree with the type the indexer and ToArray cast to.
 return typeof(PathologyTestType);
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This property is intended for XML serialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public virtual System.String Xml
{
get{
// Uses the runtime type, so derived collections serialize as themselves.
return EmfXMLSerializer.ToXml(this, this.GetType());
}}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologyTestTypeCollection FromXml(string Xml)
{
PathologyTestTypeCollection retObj = 
((PathologyTestTypeCollection) (EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeCollection))));
// Runs after the list is filled. Null is passed because a collection read alone has no owning
// object.
retObj._DeserializeFixParents(null);
return retObj;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologyTestTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
{
PathologyTestTypeCollection retObj = 
((PathologyTestTypeCollection) (EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeCollection))));
// Assigned before _DeserializeFixParents so the options exist if that step reads them.
retObj._AltatecOpts= xmlOptions;
retObj._DeserializeFixParents(null);
return retObj;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologyTestTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
{
return null;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologyTestTypeCollection FromLegacyXml(string Xml)
{
return null;
}
public class Enumerator : System.Collections.IEnumerator
{
private System.Collections.IEnumerator _enumerator;
public Enumerator(PathologyTestTypeCollection Collection)
{
// Goes through CollectionBase.GetEnumerator. Calling the typed GetEnumerator would only make
// another Enumerator.
_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
}

public virtual PathologyTestType Current
{
get
{
// Throws InvalidOperationException before the first MoveNext, after the end, or if the list
// changed meanwhile.
return ((PathologyTestType) (_enumerator.Current));
}
}

object System.Collections.IEnumerator.Current
{
get
{
// The interface member reuses the typed Current.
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
/// <returns> True if more <see cref='PathologyTestType'/> remain.</returns>
#pragma warning restore 1587
public virtual bool MoveNext()
{
return _enumerator.MoveNext();
}
}
}
}
