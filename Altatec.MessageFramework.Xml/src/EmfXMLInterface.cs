/*
 * Declares the contracts the serializer calls on message objects: tree navigation and child
 * setting, list entry creation and indexing, per-node options and user data, and a bracket that
 * saves and restores options. It also declares delegates for resolving elements by xsi:type and
 * for filtering values on get and set.
 */
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
namespace Altatec.MessageFramework.Xml
{
	public interface IEmfXMLRootElement:IEmfXML
	{
		string TargetNamespace();
		System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces();
		string RootElementName  {get;}
		string _xmlRootXSD  {get;}
		bool Validate(out string error);
		string RootXML();
	}

	/// <summary>
	/// PopulateChildElements passes the current node, the element name and the raw xsi:type value;
	/// returning null leaves the element to the plain value fallback.
	/// </summary>
	public delegate IEmfXML AltatecLegacyXmlXSIHelper(IEmfXML parent,string elementName, string xsitype);

	public interface IEmfXML
	{
		IEmfXML GetParent();
		bool IsList();
		object EmfXmlBaseTypeObject();
		IEmfXML FindElement(string name);
		bool SetChildValue(string childElemName,string value);
		bool SetChildValueComplex(string childElemName,IEmfXML child);
		IEmfXML GetXPath(string pathExpression);
		void _DeserializeFixParents(IEmfXML parentObj);
		EmfXmlOptions _AltatecOpts  {get;set;}
		/// <summary>
		/// The legacy loader keeps flags under the keys "SIMPLELIST" and "AUTOCREATE" and treats a
		/// missing key, which reads as null, as unset.
		/// </summary>
		Hashtable _UserData  {get;}
		void ClearAttributes();
		void InitAttrs();
		/// <summary>
		/// The loader treats a null return as a list of simple values and then adds them through
		/// EmfXmlBaseCollection._AddSimpleType.
		/// </summary>
		IEmfXML _AddToList();
		int _TotalInList();
		IEmfXML _GetObjectByIndex(int idx);
		/// <summary>
		/// EmfSerialize calls this before changing options and calls _RestoreEMFOptions in a
		/// finally block, so the two are always used as a pair there.
		/// </summary>
		void _SaveEMFOptions();
		void _RestoreEMFOptions();
		bool _IsDefined();
		
	}

	public delegate void AltatecXmlSetFilterDelegate(EmfXmlBaseType parent,string elementName, ref object elementValue,ref bool willSet,string originalValueAsString);
	public delegate object AltatecXmlGetFilterDelegate(EmfXmlBaseType parent,string elementName, object Value);

	public interface IEmfComplexList
	{
		IEmfXML AddToComplexList();
	}

	public interface IEmfXMLChoiceCheck
	{
		bool _ChoiceDoesElementExists(string elementName);
		object _ComplexChild(string elementName);
		void _SetSimpleChild(string elementName,string value);

	}

	public interface IEmfXMLNameManglerHandler
	{
		string _NameMangled(string elementName);
	}


}
