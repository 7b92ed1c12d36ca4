using System;
using System.Xml;
using Altatec.MessageFramework.Xml;
using System.Collections;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35{
#pragma warning disable 1587
///
///<summary>A collection that stores <see cref='QualifierType'/> objects.</summary>
///<seealso cref='QualifierType'/>
#pragma warning restore 1587
[Serializable()]
public class QualifierTypeCollection : EmfXmlBaseCollection, IEmfComplexList{
/// <summary>
/// Throws InvalidCastException for a slot holding another type, and ArgumentOutOfRangeException for
/// an index outside 0..Count-1.
/// </summary>
public virtual QualifierType this[int index]{
get{
return ((QualifierType)(List[index]));
}
set{
// Assigned directly, so AddToListAndApplyFilters is not applied.
List[index] = value;
}
}

/// <summary> Convert collection to .NET array </summary>
public static QualifierType[] ToArray(QualifierTypeCollection QualifierTypeCollection)
{
// Null maps to null, while FromArray maps a null array to an empty collection.
if ( QualifierTypeCollection == null) { return null;}
// No items means a zero-length array.
return ((QualifierType[])QualifierTypeCollection.InnerList.ToArray(typeof(QualifierType)));
}
/// <summary> Convert .NET array to collection </summary>
public static QualifierTypeCollection FromArray(QualifierType[] Array){
QualifierTypeCollection collection = new QualifierTypeCollection();
// The new collection is parentless. Elements are added through Add, so AddToListAndApplyFilters
// runs on each.
if (Array == null) { return collection;}
for (int loop = 0; loop < Array.GetLength(0); loop++){
collection.Add(Array[loop]);
}
return collection;
}
#pragma warning disable 1587
///
///<summary>Add a <see cref='QualifierType'/> with the specified properties to the collection.</summary>
#pragma warning restore 1587
public virtual int Add(QualifierType QualifierType)
{
return AddToListAndApplyFilters(QualifierType);
}

#pragma warning disable 1587
///
///<summary>Add a new <see cref='QualifierType'/> to the collection.</summary>
#pragma warning restore 1587
public virtual QualifierType Add()
{
// The qualifier is created with this collection as parent before it joins the list.
QualifierType local = new QualifierType(this);
// List.Add directly, unlike Add(QualifierType), which uses AddToListAndApplyFilters.
List.Add(local);
return local;
}

#pragma warning disable 1587
///
///<summary>Add a collection <see cref='QualifierType'/>.</summary>
#pragma warning restore 1587
public virtual void AddRange(QualifierTypeCollection QualifierTypeCollection)
{
// The source may not be this collection: List.Add during the walk makes the enumerator throw
// InvalidOperationException. Null throws NullReferenceException.
System.Collections.IEnumerator Enumerator = QualifierTypeCollection.GetEnumerator();
while(Enumerator.MoveNext())
{
QualifierType current = ((QualifierType)(Enumerator.Current));
// Appended without AddToListAndApplyFilters.
List.Add(current);
}
}

#pragma warning disable 1587
///
///<summary>Gets a value indicating whether the collection contains the specified <see cref='QualifierType'/> object.</summary>
#pragma warning restore 1587
public virtual bool Contains(QualifierType QualifierType)
{
return List.Contains(QualifierType);
}

#pragma warning disable 1587
///
///<summary>Remove a specific <see cref='QualifierType'/> from the collection.</summary>
#pragma warning restore 1587
public virtual void Remove(QualifierType QualifierType){
// ArgumentException if the qualifier is absent. Of several equal entries, only the first is
// removed.
List.Remove(QualifierType);
}

#pragma warning disable 1587
///
///<summary>Insert a <see cref='QualifierType'/> in the collection at a specific location.</summary>
#pragma warning restore 1587
public virtual void Insert(int index, QualifierType QualifierType)
{
// Accepts index 0 through Count, where Count appends. Otherwise ArgumentOutOfRangeException is
// thrown.
List.Insert(index, QualifierType);
}

#pragma warning disable 1587
///
///<summary>The zero-based index of the specified value or -1 if it does not exist in the collection.</summary>
#pragma warning restore 1587
public virtual int IndexOf(QualifierType QualifierType)
{
// Matches by Equals and returns the first position found.
return List.IndexOf(QualifierType);
}
#pragma warning disable 1587
///
///<summary>Returns an enumerator that can iterate through the QualifierType ArrayList.</summary>
#pragma warning restore 1587
public virtual QualifierTypeCollection.Enumerator GetEnumerator()
{
return new QualifierTypeCollection.Enumerator(this);
}
public QualifierTypeCollection(IEmfXML parentObj) : base(parentObj) { }
public QualifierTypeCollection() : base(null){  }

////////////////////////// IEmfComplexList Methods
public IEmfXML AddToComplexList(){
// Gives IEmfComplexList callers a new, parented QualifierType without naming the type.
return Add();
}


public override System.Type _GetArrayType()
{
 // Must match the type the indexer and ToArray cast to.
 return typeof(QualifierType);
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This property is intended for XML serialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public virtual System.String Xml
{
get{
// Uses the runtime type, so a subclass serializes as itself.
return EmfXMLSerializer.ToXml(this, this.GetType());
}}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static QualifierTypeCollection FromXml(string Xml)
{
QualifierTypeCollection retObj = 
((QualifierTypeCollection) (EmfXMLSerializer.FromXml(Xml, typeof(QualifierTypeCollection))));
// Runs once the list is filled, with null since a collection read alone has no owning object.
retObj._DeserializeFixParents(null);
return retObj;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static QualifierTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
{
QualifierTypeCollection retObj = 
((QualifierTypeCollection) (EmfXMLSerializer.FromXml(Xml, typeof(QualifierTypeCollection))));
// Assigned before _DeserializeFixParents, so the options are available if that step reads them.
retObj._AltatecOpts= xmlOptions;
retObj._DeserializeFixParents(null);
return retObj;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static QualifierTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
{
return null;
}

#pragma warning disable 1570, 1572, 1573, 1591
///<summary> This method is intended for XML deserialization; it is Obsolete for all other purposes.</summary>
#pragma warning restore 1570, 1572, 1573, 1591
public static QualifierTypeCollection FromLegacyXml(string Xml)
{
return null;
}
public class Enumerator : System.Collections.IEnumerator
{
private System.Collections.IEnumerator _enumerator;
public Enumerator(QualifierTypeCollection Collection)
{
// Reaches CollectionBase.GetEnumerator. The typed GetEnumerator would only return another
// Enumerator.
_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
}

public virtual QualifierType Current
{
get
{
// Throws InvalidOperationException before the first MoveNext, past the end, or after a change to
// the list.
return ((QualifierType) (_enumerator.Current));
}
}

object System.Collections.IEnumerator.Current
{
get
{
// Forwards the interface call to the typed Current.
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
/// <returns> True if more <see cref='QualifierType'/> remain.</returns>
#pragma warning restore 1587
public virtual bool MoveNext()
{
return _enumerator.MoveNext();
}
}
}
}
