using System;
using System.Xml;
using Altatec.MessageFramework.Xml;
using System.Collections;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35{
#pragma warning disable 1587
///
///<summary>A collection that stores <see cref='PathologySpecimenType'/> objects.</summary>
///<seealso cref='PathologySpecimenType'/>
#pragma warning restore 1587
[Serializable()]
public class PathologySpecimenTypeCollection : EmfXmlBaseCollection, IEmfComplexList{
/// <summary>
/// Getting throws InvalidCastException when the slot holds some other type, and
/// ArgumentOutOfRangeException when the index is not in 0..Count-1.
/// </summary>
public virtual PathologySpecimenType this[int index]{
get{
return ((PathologySpecimenType)(List[index]));
}
set{
// Writes the slot directly, skipping AddToListAndApplyFilters.
List[index] = value;
}
}

/// <summary> Convert collection to .NET array </summary>
public static PathologySpecimenType[] ToArray(PathologySpecimenTypeCollection PathologySpecimenTypeCollection)
{
// Null in gives null out, whereas FromArray maps a null array to an empty collection rather than
// to null.
if ( PathologySpecimenTypeCollection == null) { return null;}
// Zero items give a zero-length array, not null.
return ((PathologySpecimenType[])PathologySpecimenTypeCollection.InnerList.ToArray(typeof(PathologySpecimenType)));
}
/// <summary> Convert .NET array to collection </summary>
public static PathologySpecimenTypeCollection FromArray(PathologySpecimenType[] Array){
PathologySpecimenTypeCollection collection = new PathologySpecimenTypeCollection();
// The new collection has no parent, and every element is added through Add, so
// AddToListAndApplyFilters runs for each one.
if (Array == null) { return collection;}
for (int loop = 0; loop < Array.GetLength(0); loop++){
collection.Add(Array[loop]);
}
return collection;
}
#pragma warning disable 1587
///
///<summary>Add a <see cref='PathologySpecimenType'/> with the specified properties to the collection.</summary>
#pragma warning restore 1587
public virtual int Add(PathologySpecimenType PathologySpecimenType)
{
return AddToListAndApplyFilters(PathologySpecimenType);
}

#pragma warning disable 1587
///
///<summary>Add a new <see cref='PathologySpecimenType'/> to the collection.</summary>
#pragma warning restore 1587
public virtual PathologySpecimenType Add()
{
// The item gets this collection as its parent at construction, before it is placed in the list.
PathologySpecimenType local = new PathologySpecimenType(this);
// Uses List.Add directly, unlike Add(PathologySpecimenType), which calls AddToListAndApplyFilters.
List.Add(local);
return local;
}

#pragma warning disable 1587
///
///<summary>Add a collection <see cref='PathologySpecimenType'/>.</summary>
#pragma warning restore 1587
public virtual void AddRange(PathologySpecimenTypeCollection PathologySpecimenTypeCollection)
{
// Passing this same collection throws InvalidOperationException once List.Add changes the list
// under the enumerator. A null argument throws NullReferenceException.
System.Collections.IEnumerator Enumerator = PathologySpecimenTypeCollection.GetEnumerator();
while(Enumerator.MoveNext())
{
PathologySpecimenType current = ((PathologySpecimenType)(Enumerator.Current));
// Added as is, without AddToListAndApplyFilters.
List.Add(current);
}
}

#pragma warning disable 1587
///
///<summary>Gets a value indicating whether the collection contains the specified <see cref='PathologySpecimenType'/> object.</summary>
#pragma warning restore 1587
public virtual bool Contains(PathologySpecimenType PathologySpecimenType)
{
return List.Contains(PathologySpecimenType);
}

#pragma warning disable 1587
///
///<summary>Remove a specific <see cref='PathologySpecimenType'/> from the collection.</summary>
#pragma warning restore 1587
public virtual void Remove(PathologySpecimenType PathologySpecimenType){
// An item not found throws ArgumentException. If it occurs more than once, only the first
// occurrence goes.
List.Remove(PathologySpecimenType);
}

#pragma warning disable 1587
///
///<summary>Insert a <see cref='PathologySpecimenType'/> in the collection at a specific location.</summary>
#pragma warning restore 1587
public virtual void Insert(int index, PathologySpecimenType PathologySpecimenType)
{
// Valid indexes run from 0 to Count inclusive; Count appends. Others throw
// ArgumentOutOfRangeException.
List.Insert(index, PathologySpecimenType);
}

#pragma warning disable 1587
///
///<summary>The zero-based index of the specified value or -1 if it does not exist in the collection.</summary>
#pragma warning restore 1587
public virtual int IndexOf(PathologySpecimenType PathologySpecimenType)
{
// Compares with Equals and returns the first match.
return List.IndexOf(PathologySpecimenType);
}
#pragma warning disable 1587
///
///<summary>Returns an enumerator that can iterate through the PathologySpecimenType ArrayList.</summary>
#pragma warning restore 1587
public virtual PathologySpecimenTypeCollection.Enumerator GetEnumerator()
{
return new PathologySpecimenTypeCollection.Enumerator(this);
}
public PathologySpecimenTypeCollection(IEmfXML parentObj) : base(parentObj) { }
public PathologySpecimenTypeCollection() : base(null){  }

////////////////////////// IEmfComplexList Methods
public IEmfXML AddToComplexList(){
// Lets IEmfComplexList code add an element, parented to this collection, without knowing it is a
// PathologySpecimenType.
return Add();
}


public override System.Type _GetArrayType()
{
 // Has to match the type the indexer and ToArray cast to.
 return typeof(PathologySpecimenType);
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This property is intended for XML serialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public virtual System.String Xml
{
get{
// The runtime type is passed, so a subclass serializes as that subclass.
return EmfXMLSerializer.ToXml(this, this.GetType());
}}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologySpecimenTypeCollection FromXml(string Xml)
{
PathologySpecimenTypeCollection retObj = 
((PathologySpecimenTypeCollection) (EmfXMLSerializer.FromXml(Xml, typeof(PathologySpecimenTypeCollection))));
// Called once the serializer has filled the list. It gets null since a collection read alone has
// no owning object.
retObj._DeserializeFixParents(null);
return retObj;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologySpecimenTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
{
PathologySpecimenTypeCollection retObj = 
((PathologySpecimenTypeCollection) (EmfXMLSerializer.FromXml(Xml, typeof(PathologySpecimenTypeCollection))));
// Set before _DeserializeFixParents, so the options are already present if that step uses them.
retObj._AltatecOpts= xmlOptions;
retObj._DeserializeFixParents(null);
return retObj;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologySpecimenTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
{
return null;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PathologySpecimenTypeCollection FromLegacyXml(string Xml)
{
return null;
}
public class Enumerator : System.Collections.IEnumerator
{
private System.Collections.IEnumerator _enumerator;
public Enumerator(PathologySpecimenTypeCollection Collection)
{
// Casting to CollectionBase selects its GetEnumerator. The typed GetEnumerator would just return a
// new Enumerator.
_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
}

public virtual PathologySpecimenType Current
{
get
{
// Throws InvalidOperationException before MoveNext is first called, past the end, or after the
// list is modified.
return ((PathologySpecimenType) (_enumerator.Current));
}
}

object System.Collections.IEnumerator.Current
{
get
{
// The interface member returns the typed Current.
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
/// <returns> True if more <see cref='PathologySpecimenType'/> remain.</returns>
#pragma warning restore 1587
public virtual bool MoveNext()
{
return _enumerator.MoveNext();
}
}
}
}
