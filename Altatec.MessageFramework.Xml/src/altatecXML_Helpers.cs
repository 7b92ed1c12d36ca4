/*
 * Contracts shared by the schema-bound classes. IEmfXML is implemented by both the element and the
 * list bases, so navigation, parent links, options and existence checks work the same way on both.
 * IEmfComplexList lets a list create a new empty item, which GetXPath and _AddToList rely on.
 * IEmfXMLNameManglerHandler lets a class map a tag name to another property name.
 * IEmfXMLRootElement supplies the namespaces copied into the shared options when a root object is
 * built, and the root schema name used for validation. The two delegates are the hooks held in
 * altatecXmlFilterOpts; the setter hook is called from EmfXmlBaseType.SetFilter with the value and
 * a permit flag passed by reference.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.CodeDom.Compiler;

namespace Altatec.MessageFramework.Xml
{
    /// <summary>Interface for XML objects</summary>
    /// <remarks>
    /// <para>XmlSchemaMaster base files are all assigned this interface.</para>
    /// </remarks>
    public interface IEmfXML
    {

        /// <summary>Returns the parent object of forthcoming object</summary>
        /// <remarks>
        /// <para>Never save objects or don't expect them to be pointing to right instance when and after they are serialized or deserialized. Downside of this behaviour is that you cannot use Object.Equals() or Object.ReferenceEquals() to compare if things are equal</para>
        /// </remarks>
        IEmfXML GetParent();

        /// <summary>Tells whether the element you are trying to find is a list element</summary>
        /// <returns>
        /// <para>Returns false if the element is not a list type</para>
        /// </returns>
        Boolean IsList();

        /// <summary>Returns the object behind the IEmfXML interface</summary>
        Object EmfXmlBaseTypeObject();

        /// <summary>Finds a element within this class</summary>
        /// <param name="name">Name of an element within this class </param>
        /// <returns>
        /// <para>Returns null if could not find any element with that name.</para>
        /// </returns>
        IEmfXML FindElement(String name);

        /// <summary>Sets a simple element within this class</summary>
        /// <param name="childElemName">Name of simple element within this class </param>
        /// <param name="value">Value represented as string </param>
        /// <returns>Returns false if this element doesn't exist</returns>
        bool SetChildValue(String childElemName, String value);

        /// <summary>Sets a complex element within this class</summary>
        /// <param name="childElemName">Name of element within this class </param>
        /// <param name="child">complex xml element </param>
        /// <returns>Return false, if the element doesn't exists otherwise true</returns>
        bool SetChildValueComplex(String childElemName, IEmfXML child);

        /// <summary>Gets a complex element by XPath notation</summary>
        /// <param name="pathExpression">xpath defintion </param>
        /// <returns>
        /// <para>Returns complex element if the path is valid.</para>
        /// </returns>
        IEmfXML GetXPath(String pathExpression);

        /// <summary>This function is used internally by the deserializer</summary>
        /// <remarks>
        /// <para>Deserializer is the only consumer of this function</para>
        /// </remarks>
        void _DeserializeFixParents(IEmfXML parentObj);

        /// <summary>Clears the attributes in this class</summary>
        /// <remarks>
        /// <para>Override __ClearAttrs in belonging class and call this function 
        /// to have changes take effect - no changes to derivant code is required</para>
        /// </remarks>
        void ClearAttributes();

        /// <summary>Initiates the attributes in this class</summary>
        /// <remarks>
        /// <para>Override InitAttrs in belonging class and call this function 
        /// to have changes take effect - no changes to derivant code is required</para>
        /// </remarks>
        void InitAttrs();

        /// <summary>Returns/Sets the xml output options</summary>
        /// <remarks>
        /// <para>Determines target namespace when class is serialized</para>
        /// </remarks>
        EmfXmlOptions _AltatecOpts { get; set; } // Added at version 2.0.0.5


        /// <summary>Appends an empty element of this array type to the list</summary>
        /// <remarks>
        /// <para>IEmfList objects must use this function to add new elements to them</para>
        /// </remarks>
        IEmfXML _AddToList();

        /// <summary>Count of total items in the list</summary>
        /// <remarks>
        /// <para>Returns -1 if it is not a list element</para>
        /// </remarks>
        int _TotalInList();

        /// <summary>Returns an object by a given index</summary>
        /// <remarks>
        /// <para>Returns null if it is not a list element or if there is no element at the given index</para>
        /// </remarks>
        IEmfXML _GetObjectByIndex(int idx);

        /// <summary>Saves EMF option attributes</summary>
        /// <remarks>
        /// <para>Saves the functionality of EMF Option attributes such as Creation on_demand</para>
        /// </remarks>
        void _SaveEMFOptions();

        /// <summary>Restores EMF option attributes</summary>
        /// <remarks>
        /// <para>Restores the functionality of EMF Option attributes such as Creation on_demand</para>
        /// </remarks>
        void _RestoreEMFOptions();

        /// <summary>Tells whether the element exists or not</summary>
        /// <remarks>
        /// <para>Returns false if the element is missing</para>
        /// </remarks>
        bool _IsDefined();

        /// <summary>Tells whether the element exists or not by child element name</summary>
        /// <param name="name">Child element contained in this element </param>
        /// <remarks>
        /// <para>Returns false if the element is missing.</para>
        /// </remarks>
        bool _DoesChildElementExists(String name);

        /// <summary>Hashtable to store internal information</summary>
        /// <remarks>
        /// <para>Helps store internal information during serialization and deserialization</para>
        /// </remarks>
        Hashtable _UserData { get; }
    }

    /// <summary>Interface for lists</summary>
    /// <remarks>
    /// <para>XmlSchemaMaster list base files are all assigned this interface.</para>
    /// </remarks>
    public interface IEmfComplexList
    {

        /// <summary>Appends an empty element of this array type to the list</summary>
        /// <remarks>
        /// <para>IEmfList objects must use this function to add new elements to them</para>
        /// </remarks>
        IEmfXML AddToComplexList();

    }

    /// <summary>Interface for objects, which wants to mangle element tag names</summary>
    /// <remarks>
    /// <para>C# keywords are replaced by the mangled datatypes </para>
    /// </remarks>
    public interface IEmfXMLNameManglerHandler
    {

        /// <summary>
        /// Returns the property name to try for realname, or null when there is none. FindElement,
        /// SetChildValue and _DoesChildElementExists then look that name up by exact property name,
        /// and their RECURSE guard makes them call this at most once per lookup.
        /// </summary>
        String _NameMangled(String realname);

    }

    /// <summary>Interface for all root elements</summary>
    /// <remarks>
    /// <para>The desgined partial classes will have this interface implememted.</para>
    /// </remarks>
    public interface IEmfXMLRootElement
    {

        /// <summary>Returns the target namespace of the class</summary>
        /// <remarks>
        /// <para>This is the default namespace used for serialization. If a class doesn't have any,
        /// then it will return empty string.</para>
        /// </remarks>
        String TargetNamespace();

        /// <summary>Returns a XmlSerializer namespace datasets if any</summary>
        /// <remarks>
        /// <para>Returns null if no dataset is available</para>
        /// </remarks>
        XmlSerializerNamespaces GetNamespaces();

        /// <summary>Returns the name of the xsd, that drives the class</summary>
        /// <remarks>
        /// <para>Returns empty if not available</para>
        /// </remarks>
        String _xmlRootXSD { get; }

        /// <summary>Initialize the attributes in the class with default values</summary>
        /// <remarks>
        /// <para>Use this function to load the class contents with useful default values</para>
        /// </remarks>
        void InitializeAttributesWithDefaultValues();
    }

    /// <summary>Delegate method for filtering element getter operation</summary>
    /// <remarks>
    /// <para>Because of the datatype autoloading feature, it is often hard to control whether a class is going to be serialized or not
    /// One of the solutions are to set parents to null on every element, so that they are not serialized. Forcing tedious code to get written.
    /// 
    /// Using this delegate, the developers will have a chance to enable/disable loading elements before they are parsed.
    /// </para>
    /// </remarks>
    public delegate void AltatecXmlGetFilterDelegate(Object owner, String childName, ref Boolean enableLoad, ref String staticText);

    /// <summary>Delegate method for filtering element setter operation</summary>   
    /// <remarks>
    /// <para>See AltatecXMLGetFilterDelegate(...) - except this one is for the altatecXmlSetChildItem(...) 
    /// </para>
    /// </remarks>
    public delegate void AltatecXmlSetFilterDelegate(Object owner, String childName, ref Object objectToSet, ref Boolean enableLoad, String output);

}
