using System;
using System.Xml;
using Altatec.MessageFramework.Xml;
using System.Collections;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35{
#pragma warning disable 1587
///
///<summary>A collection that stores <see cref='PersonType'/> objects.</summary>
///<seealso cref='PersonType'/>
#pragma warning restore 1587
[Serializable()]
public class PersonTypeCollection : EmfXmlBaseCollection, IEmfComplexList{
/// <summary>
/// Throws InvalidCastException if the slot holds another type, and ArgumentOutOfRangeException
/// outside 0..Count-1.
/// </summary>
public virtual PersonType this[int index]{
get{
return ((PersonType)(List[index]));
}
set{
// Stored directly, with no call to AddToListAndApplyFilters.
List[index] = value;
}
}

/// <summary> Convert collection to .NET array </summary>
public static PersonType[] ToArray(PersonTypeCollection PersonTypeCollection)
{
// Null gives null here, while FromArray gives an empty collection for a null array.
if ( PersonTypeCollection == null) { return null;}
// An empty collection gives an empty array.
return ((PersonType[])PersonTypeCollection.InnerList.ToArray(typeof(PersonType)));
}
/// <summary> Convert .NET array to collection </summary>
public static PersonTypeCollection FromArray(PersonType[] Array){
PersonTypeCollection collection = new PersonTypeCollection();
// The result has no parent, and every element passes through Add and AddToListAndApplyFilters.
if (Array == null) { return collection;}
for (int loop = 0; loop < Array.GetLength(0); loop++){
collection.Add(Array[loop]);
}
return collection;
}
#pragma warning disable 1587
///
///<summary>Add a <see cref='PersonType'/> with the specified properties to the collection.</summary>
#pragma warning restore 1587
public virtual int Add(PersonType PersonType)
{
return AddToListAndApplyFilters(PersonType);
}

#pragma warning disable 1587
///
///<summary>Add a new <see cref='PersonType'/> to the collection.</summary>
#pragma warning restore 1587
public virtual PersonType Add()
{
// This collection becomes the item's parent before the item is added.
PersonType local = new PersonType(this);
// Goes through List.Add, not AddToListAndApplyFilters as Add(PersonType) does.
List.Add(local);
return local;
}

#pragma warning disable 1587
///
///<summary>Add a collection <see cref='PersonType'/>.</summary>
#pragma warning restore 1587
public virtual void AddRange(PersonTypeCollection PersonTypeCollection)
{
// Passing this collection throws InvalidOperationException because List changes mid-enumeration.
// Passing null throws NullReferenceException.
System.Collections.IEnumerator Enumerator = PersonTypeCollection.GetEnumerator();
while(Enumerator.MoveNext())
{
PersonType current = ((PersonType)(Enumerator.Current));
// Added directly, skipping AddToListAndApplyFilters.
List.Add(current);
}
}

#pragma warning disable 1587
///
///<summary>Gets a value indicating whether the collection contains the specified <see cref='PersonType'/> object.</summary>
#pragma warning restore 1587
public virtual bool Contains(PersonType PersonType)
{
return List.Contains(PersonType);
}

#pragma warning disable 1587
///
///<summary>Remove a specific <see cref='PersonType'/> from the collection.</summary>
#pragma warning restore 1587
public virtual void Remove(PersonType PersonType){
// Throws ArgumentException if the person is not in the list. Only the first equal entry is
// removed.
List.Remove(PersonType);
}

#pragma warning disable 1587
///
///<summary>Insert a <see cref='PersonType'/> in the collection at a specific location.</summary>
#pragma warning restore 1587
public virtual void Insert(int index, PersonType PersonType)
{
// index ranges over 0..Count, and Count appends. Outside that, ArgumentOutOfRangeException is
// thrown.
List.Insert(index, PersonType);
}

#pragma warning disable 1587
///
///<summary>The zero-based index of the specified value or -1 if it does not exist in the collection.</summary>
#pragma warning restore 1587
public virtual int IndexOf(PersonType PersonType)
{
// Equals-based, so the first matching position is returned.
return List.IndexOf(PersonType);
}
#pragma warning disable 1587
///
///<summary>Returns an enumerator that can iterate through the PersonType ArrayList.</summary>
#pragma warning restore 1587
public virtual PersonTypeCollection.Enumerator GetEnumerator()
{
return new PersonTypeCollection.Enumerator(this);
}
public PersonTypeCollection(IEmfXML parentObj) : base(parentObj) { }
public PersonTypeCollection() : base(null){  }

////////////////////////// IEmfComplexList Methods
public IEmfXML AddToComplexList(){
// Adds a parented PersonType for IEmfComplexList callers that do not know the element type.
return Add();
}


public override System.Type _GetArrayType()
{
 // Must match the type cast to by the indexer and ToArray.
 return typeof(PersonType);
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This property is intended for XML serialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public virtual System.String Xml
{
get{
// The runtime type is used, so a subclass is written as itself.
return EmfXMLSerializer.ToXml(this, this.GetType());
}}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PersonTypeCollection FromXml(string Xml)
{
PersonTypeCollection retObj = 
((PersonTypeCollection) (EmfXMLSerializer.FromXml(Xml, typeof(PersonTypeCollection))));
// Runs after the list is filled. It receives null since a standalone collection has no owning
// object.
retObj._DeserializeFixParents(null);
return retObj;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PersonTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
{
PersonTypeCollection retObj = 
((PersonTypeCollection) (EmfXMLSerializer.FromXml(Xml, typeof(PersonTypeCollection))));
// Set first so the options are present if _DeserializeFixParents reads them.
retObj._AltatecOpts= xmlOptions;
retObj._DeserializeFixParents(null);
return retObj;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PersonTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
{
return null;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static PersonTypeCollection FromLegacyXml(string Xml)
{
return null;
}
public class Enumerator : System.Collections.IEnumerator
{
private System.Collections.IEnumerator _enumerator;
public Enumerator(PersonTypeCollection Collection)
{
// Calls CollectionBase.GetEnumerator. The typed GetEnumerator would just produce another
// Enumerator.
_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
}

public virtual PersonType Current
{
get
{
// Throws InvalidOperationException before the first MoveNext, after the end, or after the list is
// modified.
return ((PersonType) (_enumerator.Current));
}
}

object System.Collections.IEnumerator.Current
{
get
{
// The interface version returns the typed Current.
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
/// <returns> True if more <see cref='PersonType'/> remain.</returns>
#pragma warning restore 1587
public virtual bool MoveNext()
{
return _enumerator.MoveNext();
}
}
}
}
