using System;
using System.Xml;
using Altatec.MessageFramework.Xml;
using System.Collections;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35{
#pragma warning disable 1587
///
///<summary>A collection that stores <see cref='PathologyReportType'/> objects.</summary>
///<seealso cref='PathologyReportType'/>
#pragma warning restore 1587
[Serializable()]
public class PathologyReportTypeCollection : EmfXmlBaseCollection, IEmfComplexList{
/// <summary>
/// Reading throws InvalidCastException if the slot holds anything other than a PathologyReportType,
/// and ArgumentOutOfRangeException for an index outside 0..Count-1.
/// </summary>
public virtual PathologyReportType this[int index]{
get{
return ((PathologyReportType)(List[index]));
}
set{
// The item is stored as given and does not go through AddToListAndApplyFilters.
List[index] = value;
}
}

/// <summary> Convert collection to .NET array </summary>
public static PathologyReportType[] ToArray(PathologyReportTypeCollection PathologyReportTypeCollection)
{
// A null collection gives null, but FromArray turns a null array into an empty collection, so the
// two calls do not round-trip on null.
if ( PathologyReportTypeCollection == null) { return null;}
// An empty collection gives a zero-length array.
return ((PathologyReportType[])PathologyReportTypeCollection.InnerList.ToArray(typeof(PathologyReportType)));
}
/// <summary> Convert .NET array to collection </summary>
public static PathologyReportTypeCollection FromArray(PathologyReportType[] Array){
PathologyReportTypeCollection collection = new PathologyReportTypeCollection();
// The result has no parent object, and each element passes through Add and so through
// AddToListAndApplyFilters.
if (Array == null) { return collection;}
for (int loop = 0; loop < Array.GetLength(0); loop++){
collection.Add(Array[loop]);
}
return collection;
}
#pragma warning disable 1587
///
///<summary>Add a <see cref='PathologyReportType'/> with the specified properties to the collection.</summary>
#pragma warning restore 1587
public virtual int Add(PathologyReportType PathologyReportType)
{
return AddToListAndApplyFilters(PathologyReportType);
}

#pragma warning disable 1587
///
///<summary>Add a new <see cref='PathologyReportType'/> to the collection.</summary>
#pragma warning restore 1587
public virtual PathologyReportType Add()
{
// The new item is built with this collection as its parent before it joins the list.
PathologyReportType local = new PathologyReportType(this);
// Goes straight to List.Add, not through AddToListAndApplyFilters as Add(PathologyReportType)
// does.
List.Add(local);
return local;
}

#pragma warning disable 1587
///
///<summary>Add a collection <see cref='PathologyReportType'/>.</summary>
#pragma warning restore 1587
public virtual void AddRange(PathologyReportTypeCollection PathologyReportTypeCollection)
{
// The source must not be this collection, because List grows while it is walked and the enumerator
// then throws InvalidOperationException. A null source throws NullReferenceException.
System.Collections.IEnumerator Enumerator = PathologyReportTypeCollection.GetEnumerator();
while(Enumerator.MoveNext())
{
PathologyReportType current = ((PathologyReportType)(Enumerator.Current));
// Items are added directly, without AddToListAndApplyFilters.
List.Add(current);
}
}

#pragma warning disable 1587
///
///<summary>Gets a value indicating whether the collection contains the specified <see cref='PathologyReportType'/> object.</summary>
#pragma warning restore 1587
public virtual bool Contains(PathologyReportType PathologyReportType)
{
return List.Contains(PathologyReportType);
}

#pragma warning disable 1587
///
///<summary>Remove a specific <see cref='PathologyReportType'/> from the collection.</summary>
#pragma warning restore 1587
public virtual void Remove(PathologyReportType PathologyReportType){
// Throws ArgumentException if the item is not in the list. With duplicates, only the first match
// is removed.
List.Remove(PathologyReportType);
}

#pragma warning disable 1587
///
///<summary>Insert a <see cref='PathologyReportType'/> in the collection at a specific location.</summary>
#pragma warning restore 1587
public virtual void Insert(int index, PathologyReportType PathologyReportType)
{
// An index equal to Count appends. Anything outside 0..Count throws ArgumentOutOfRangeException.
List.Insert(index, PathologyReportType);
}

#pragma warning disable 1587
///
///<summary>The zero-based index of the specified value or -1 if it does not exist in the collection.</summary>
#pragma warning restore 1587
public virtual int IndexOf(PathologyReportType PathologyReportType)
{
// Matching uses Equals, so with duplicates the first position is returned.
return List.IndexOf(PathologyReportType);
}
#pragma warning disable 1587
///
///<summary>Returns an enumerator that can iterate through the PathologyReportType ArrayList.</summary>
#pragma warning restore 1587
public virtual PathologyReportTypeCollection.Enumerator GetEnumerator()
{
return new PathologyReportTypeCollection.Enumerator(this);
}
public PathologyReportTypeCollection(IEmfXML parentObj) : base(parentObj) { }
public PathologyReportTypeCollection() : base(null){  }

////////////////////////// IEmfComplexList Methods
public IEmfXML AddToComplexList(){
// Gives IEmfComplexList callers a new item, already parented to this collection, without them
// naming the element type.
return Add();
}


public override System.Type _GetArrayType()
{
 // Must name the same type that the indexer and ToArray cast to.
 return typeof(PathologyReportType);
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This property is intended for XML serialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public virtual System.String Xml
{
get{
// Passes the runtime type, so a derived collection is written as itself.
return EmfXMLSerializer.ToXml(this, this.GetType());
}}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologyReportTypeCollection FromXml(string Xml)
{
PathologyReportTypeCollection retObj = 
((PathologyReportTypeCollection) (EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeCollection))));
// Runs after the serializer has filled the list. The argument is null because a collection read on
// its own has no owning object.
retObj._DeserializeFixParents(null);
return retObj;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologyReportTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
{
PathologyReportTypeCollection retObj = 
((PathologyReportTypeCollection) (EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeCollection))));
// The options are set before _DeserializeFixParents runs, so they are in place if that step reads
// them.
retObj._AltatecOpts= xmlOptions;
retObj._DeserializeFixParents(null);
return retObj;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologyReportTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
{
return null;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologyReportTypeCollection FromLegacyXml(string Xml)
{
return null;
}
public class Enumerator : System.Collections.IEnumerator
{
private System.Collections.IEnumerator _enumerator;
public Enumerator(PathologyReportTypeCollection Collection)
{
// The cast reaches CollectionBase.GetEnumerator. Calling the typed GetEnumerator here would only
// build another Enumerator.
_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
}

public virtual PathologyReportType Current
{
get
{
// Throws InvalidOperationException before the first MoveNext, after the last one, or once the list
// has changed.
return ((PathologyReportType) (_enumerator.Current));
}
}

object System.Collections.IEnumerator.Current
{
get
{
// Lets the non-generic interface hand out the typed item.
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
/// <returns> True if more <see cref='PathologyReportType'/> remain.</returns>
#pragma warning restore 1587
public virtual bool MoveNext()
{
return _enumerator.MoveNext();
}
}
}
}
