/*
 * Base classes that schema-bound message objects derive from, one for single elements and one for
 * lists, plus the option objects that travel with them. Each instance keeps its parent and its
 * options in a private altatecXmlCommonBase. A child built with a parent takes the parent's
 * options object by reference, so a whole tree shares one EmfXmlOptions and a change made through
 * any node is seen by all. Single elements find children by reflecting over their public
 * properties: first by exact name, then through an optional name-mangling hook, then through an
 * optional choice hook. GetXPath chains these lookups along a slash-separated path, and lists
 * relink the parent and options of their items when items are added or after deserialization.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.CodeDom.Compiler;


namespace Altatec.MessageFramework.Xml
{
    [Serializable]
    public class altatecXmlOutputOpts
    {
        /// <summary>
        /// Filled from TargetNamespace() whenever an object implementing IEmfXMLRootElement builds
        /// its common base.
        /// </summary>
        public string TargetNamespace = "";
        /// <summary>
        /// Excluded from binary serialization, so after such a round trip this namespace set is
        /// null again.
        /// </summary>
        [NonSerialized]
        public XmlSerializerNamespaces NameSpaces = null; // Added at Version 2.0.0.5

        public bool PrettyPrint = false;  // Added at Version 2.0.0.6
        /// <summary>
        /// GetSmallXmlString switches this off before serializing.
        /// </summary>
        public bool XmlVersionHeader = true;  // Added at Version 2.0.0.6
        public bool PreserveNestedCRs = false; // Added at version 2.0.0.9
        public string AlternativeRootElement = ""; // Added at version 2.0.0.10
    }

    [Serializable]
    public class altatecXmlFilterOpts
    {
        /// <summary>
        /// Invoked by EmfXmlBaseType.SetFilter, which lets the delegate replace the value or veto
        /// the assignment.
        /// </summary>
        public AltatecXmlSetFilterDelegate SetFilter = null; // Added at version 2.0.0.26
        public AltatecXmlGetFilterDelegate GetFilter = null; // Added at version 2.0.0.26
    }

    [Serializable]
    public class altatecXMLLegacyOpts
    {
        public bool performRootElementChecks = true; // Added at version 2.0.0.29
        public AltatecLegacyXmlXSIHelper XSIHelper = null; // Added at version 2.0.0.29

    }

    [Serializable]
    public class EmfXmlOptions
    {
        /// <summary>
        /// Every option is marked XmlIgnore, so none of them ever appears in the XML output of a
        /// message.
        /// </summary>
        [XmlIgnore]
        public bool DefaultAttributes = false;
        [XmlIgnore]
        public bool DefaultCreate = false;
        // option: outputOpts are going to be used when serialization is taking place
        [XmlIgnore]
        public altatecXmlOutputOpts OutputOpts = new altatecXmlOutputOpts();
        [XmlIgnore]
        public altatecXmlFilterOpts Filters = new altatecXmlFilterOpts();
        [XmlIgnore]
        public altatecXMLLegacyOpts LegacyXML = new altatecXMLLegacyOpts();

    }

    /// <summary>Common base class for all altatec xml output.</summary>
    /// <remarks>
    /// <para>Common base class for all altatec xml schema bases. </para>
    /// </remarks>
    [Serializable]
    internal class altatecXmlCommonBase
    {
        /// <summary>
        /// Holds the parent only when it is an IEmfXML. An options object, any other parent, or
        /// null leaves this null.
        /// </summary>
        [XmlIgnore]
        public object prnt;

        /// <summary>
        /// A single save slot used by SaveEmfOptions and RestoreEmfOptions. A second save before a
        /// restore overwrites the first, so saves do not nest.
        /// </summary>
        private Boolean prevCreateFlag = false;
        private Boolean prevAttributeFlag = false;

        /// <summary>
        /// Shared by reference with the parent and the rest of the tree; it is never copied here.
        /// </summary>
        [XmlIgnore]
        public EmfXmlOptions _AltatecOpts = null;

        /// <summary>
        /// Created on first use by the owning object's _UserData property.
        /// </summary>
        [XmlIgnore]
        public Hashtable _UserData = null;

        /// <summary>
        /// Resolves which options to share from the parent. An EmfXmlBaseType or
        /// EmfXmlBaseCollection lends its own options object, and a bare EmfXmlOptions is used as
        /// it is. Anything else, including null, leads to a fresh EmfXmlOptions. The owner is the
        /// object being built, which lets a root element stamp its namespaces onto those options.
        /// </summary>
        public altatecXmlCommonBase(object parent, Object owner)
        {
            prnt = null;

            if (parent != null)
            {
                if (parent is IEmfXML)
                {
                    prnt = parent;
                }

                if (parent is EmfXmlBaseType)
                {
                    _AltatecOpts = ((EmfXmlBaseType)parent)._AltatecOpts;
                }
                if (parent is EmfXmlBaseCollection)
                {
                    _AltatecOpts = ((EmfXmlBaseCollection)parent)._AltatecOpts;
                }
                if (parent is EmfXmlOptions)
                {
                    _AltatecOpts = (EmfXmlOptions)parent;
                }
            }


            // Reached for a null parent, a parent of another type, or a parent whose options are
            // still null.
            if (_AltatecOpts == null)
            {
                _AltatecOpts = new EmfXmlOptions();
            }

            // Added at version 2.0.0.5: if creator array is a root element, then will copy namespace =>
            if (owner is IEmfXMLRootElement)
            {
                // Because the options are shared, a root element created under an existing parent
                // overwrites the namespace settings for that whole tree.
                _AltatecOpts.OutputOpts.TargetNamespace = ((IEmfXMLRootElement)owner).TargetNamespace();
                // Whatever GetNamespaces returns replaces the current set, null included.
                _AltatecOpts.OutputOpts.NameSpaces = ((IEmfXMLRootElement)owner).GetNamespaces();
            }
            // Added at version 2.0.0.5: if creator array is a root element, then will copy namespace <=
        }

        /// <summary>Returns the parent object of forthcoming object</summary>
        /// <remarks>
        /// <para>Never save objects or don't expect them to be pointing to right instance when and after they are serialized or deserialized. Downside of this behaviour is that you cannot use Object.Equals() or Object.ReferenceEquals() to compare if things are equal</para>
        /// </remarks>
        public IEmfXML GetParent()
        {
            // prnt is only ever assigned IEmfXML objects; the result is cast back through one of
            // the two base classes.
            if (prnt == null) return null;
            if (prnt is EmfXmlBaseType)
                return (EmfXmlBaseType)prnt;
            else
                return (EmfXmlBaseCollection)prnt;
        }

        /// <summary>Saves the creation and attribute flags of the options</summary>
        public void SaveEmfOptions()
        {
            // Call this before code that temporarily changes DefaultCreate or DefaultAttributes,
            // then call RestoreEmfOptions afterwards. Both act on the shared options object, so
            // the restore also resets the flags for every other object in the tree.
            prevCreateFlag = _AltatecOpts.DefaultCreate;
            prevAttributeFlag = _AltatecOpts.DefaultAttributes;
        }

        /// <summary>Restores the creation and attribute flags of the options</summary>
        /// <remarks>
        /// <para>Restores the flags saved by SaveEmfOptions()</para>
        /// </remarks>
        public void RestoreEmfOptions()
        {
            _AltatecOpts.DefaultCreate = prevCreateFlag;
            _AltatecOpts.DefaultAttributes = prevAttributeFlag;
        }
    }

    /// <summary>Base class for all altatec element types</summary>
    [Serializable]
    public class EmfXmlBaseType : IEmfXML
    {

        /// <summary>
        /// Holds the parent link, the shared options and the user data table for this element.
        /// </summary>
        private altatecXmlCommonBase ebase;


        /// <summary>
        /// Pass the containing element, a list, or an EmfXmlOptions. Passing null starts a new
        /// options object and so a new tree.
        /// </summary>
        public EmfXmlBaseType(object parent)
        {
            ebase = new altatecXmlCommonBase(parent, this);
        }

        public IEmfXML GetParent()
        {
            return ebase.GetParent();
        }

        public bool IsList()
        {
            return false;
        }

        public object EmfXmlBaseTypeObject()
        {
            return this;
        }

        /// <summary>Finds a element within this class</summary>
        /// <param name="name">Name of an element within this class </param>
        /// 
        public IEmfXML FindElement(string name)
        {
            // Looks up a child in three steps: a public property with exactly this name
            // (case-sensitive), then the name returned by _NameMangled, then _ComplexChild from
            // the choice hook. A property that matches but holds null or a non-IEmfXML value ends
            // the first step with null and falls through to the next step.
            IEmfXML ret = null;
            PropertyInfo p;
            object val;
            String mangledName;
            object choiceObj;
            PropertyInfo[] ps = GetType().GetProperties();
            for (int rr = 0; rr < ps.Length; rr++)
            {
                p = ps[rr];
                // condition 1 where name of the property can be directly matched
                if (p.Name == name)
                {
                    val = p.GetValue(this, null);
                    if (val is IEmfXML)
                    {
                        ret = (IEmfXML)val;
                    }
                    // The first property with this name ends the scan, whether or not its value is
                    // usable.
                    break;
                }
            }

            // The RECURSE entry in _UserData blocks a second round of mangling: the nested call
            // sees it set and skips this branch, so mangling is tried only once per lookup.
            if (ret == null && this is IEmfXMLNameManglerHandler && _UserData["RECURSE"] == null)
            {
                // condition for C# Keyword matching
                mangledName = ((IEmfXMLNameManglerHandler)this)._NameMangled(name);
                if (mangledName != null)
                {
                    // The nested call searches the mangled name as an ordinary property name. The
                    // entry is cleared afterwards so that later lookups can mangle again.
                    _UserData["RECURSE"] = 1;
                    ret = FindElement(mangledName);
                    _UserData["RECURSE"] = null;
                }
            }

            if (ret == null && this is IEmfXMLChoiceCheck)
            {
                // condition for choice mismatch where a choice element is complex/simple
                choiceObj = ((IEmfXMLChoiceCheck)this)._ComplexChild(name);
                // Only IEmfXML results are accepted; a simple value from the choice hook leaves
                // the result null.
                if (choiceObj != null && choiceObj is IEmfXML)
                {
                    ret = (IEmfXML)choiceObj;
                }
            }

            return ret;
        }

        /// <summary>Sets a simple element within this class</summary>
        /// <param name="childElemName">Name of simple element within this class </param>
        /// <param name="value">Value represented as string </param>
        /// 
        public bool SetChildValue(string childElemName, string value)
        {
            // Converts the string with Parse to the matching property's type and assigns it. found
            // reports whether a property with that name exists, not whether a value was stored. A
            // Guid that fails to parse, or a type Parse does not handle, yields null and leaves
            // the property unchanged while still returning true.
            Boolean found = false;
            object val;
            String mangledName;

            PropertyInfo[] ps = GetType().GetProperties();
            for (int rr = 0; rr < ps.Length; rr++)
            {
                PropertyInfo p = ps[rr];
                if (p.Name == childElemName)
                {
                    // Parse throws FormatException or OverflowException for text that does not fit
                    // the property type, for example "abc" for an Int32, and that exception leaves
                    // this method.
                    val = Parse(value, p.PropertyType);
                    if (val != null)
                    {
                        p.SetValue(this, val, null);
                    }
                    found = true;
                    break;
                }
            }

            // Uses the same one-level mangling guard as FindElement.
            if (found == false && (this is IEmfXMLNameManglerHandler && _UserData["RECURSE"] == null))
            {
                mangledName = ((IEmfXMLNameManglerHandler)this)._NameMangled(childElemName);
                if (mangledName != null)
                {
                    _UserData["RECURSE"] = 1;
                    found = SetChildValue(mangledName, value);
                    _UserData["RECURSE"] = null;
                }
            }

            // The choice hook receives the value, but its outcome is not reflected in found, which
            // stays false.
            if (found == false && (this is IEmfXMLChoiceCheck))
            {
                ((IEmfXMLChoiceCheck)this)._SetSimpleChild(childElemName, value);
            }

            return found;
        }

        /// <summary>Sets a complex element within this class</summary>
        /// <param name="childElemName">Name of element within this class </param>
        /// <param name="child">complex xml element </param>
        /// 
        public bool SetChildValueComplex(string childElemName, IEmfXML child)
        {
            // Assigns the child by exact property name with no mangling, no choice fallback and no
            // relinking of the child's parent. SetValue throws ArgumentException when the child's
            // type does not fit the property.
            Boolean found = false;
            PropertyInfo[] ps = GetType().GetProperties();
            for (int rr = 0; rr < ps.Length; rr++)
            {
                PropertyInfo p = ps[rr];
                if (p.Name == childElemName)
                {
                    p.SetValue(this, child, null);
                    found = true;
                    break;
                }
            }

            return found;
        }

        /// <summary>Gets a complex element by XPath notation</summary>
        /// <param name="pathExpression">xpath defintion </param>
        public IEmfXML GetXPath(String pathExpression)
        {
            // Walks the slash-separated path one step at a time from this object, each step being
            // a FindElement call on the previous result. A step that finds nothing makes the next
            // iteration return null, and a failure in the final step returns null through parent.
            // For example, "Order/Line[1]/Qty" finds Order, then its Line list, then the list item
            // at position 1, then Qty inside it.
            string[] parts = pathExpression.Split('/');
            string ele = parts[0];
            int index = 0;

            IEmfXML parent = this, child = null;

            for (int g = 0; g <= parts.Length - 1; g++)
            {
                if (parent == null) { return null; }

                ele = parts[g];
                index = 0;
                if (ele.Contains("["))
                {
                    // The bracket holds a zero-based position, and index becomes the one-based
                    // count the list must reach. For example, "Line[2]" gives index 3, and
                    // _GetObjectByIndex later reads position 2. Text in the bracket that is not a
                    // number makes int.Parse throw.
                    index = int.Parse(ele.Substring(ele.IndexOf("[") + 1, ele.IndexOf("]") - ele.IndexOf("[") - 1));
                    index++;
                    ele = ele.Substring(0, ele.IndexOf("["));
                    child = parent.FindElement(ele);
                    // A bracketed name that is not a list keeps the element that was found and
                    // ignores the index.
                    if (child != null && child.IsList())
                    {
                        EmfXmlBaseCollection listchild = (EmfXmlBaseCollection)child.EmfXmlBaseTypeObject();
                        if (listchild.Count < index)
                        {
                            // Missing items are created through AddToComplexList, so GetXPath can
                            // build a path as well as read one. A list that is not an
                            // IEmfComplexList is left as it is, and if it is too short the indexed
                            // read throws ArgumentOutOfRangeException.
                            for (int r = listchild.Count; r < index; r++)
                            {
                                if (listchild is IEmfComplexList)
                                {
                                    ((IEmfComplexList)listchild).AddToComplexList();
                                }
                            }
                        }
                        child = listchild._GetObjectByIndex(index - 1);

                    }
                }
                else
                {
                    child = parent.FindElement(ele);
                }
                parent = child;
            }

            return parent;
        }

        /// <summary>This function is used internally by the deserializer</summary>
        /// <remarks>
        /// <para>Deserializer is the only consumer of this function</para>
        /// </remarks>
        public virtual void _DeserializeFixParents(IEmfXML parentObj)
        {
            // Rebinds the parent link and adopts the parent's options object, so this element then
            // shares options with its new parent. A null parent clears the link but keeps the
            // current options. Only this object is relinked; the base version does not walk its
            // child properties.
            ebase.prnt = parentObj;
            if (parentObj != null)
            {
                ebase._AltatecOpts = parentObj._AltatecOpts;
            }
        }

        /// <summary>Clears the attributes in this class</summary>
        /// <remarks>
        /// <para>Override __ClearAttrs in belonging class and call this function 
        /// to have changes take effect - no changes to derivant code is required</para>
        /// </remarks>
        public virtual void ClearAttributes()
        {
        }

        /// <summary>Initiates the attributes in this class</summary>
        /// <remarks>
        /// <para>Override InitAttrs in belonging class to initiate its attributes</para>
        /// </remarks>
        public virtual void InitAttrs()
        {
        }


        [XmlIgnore]
        public EmfXmlOptions _AltatecOpts
        {
            get
            {
                return ebase._AltatecOpts;
            }
            set
            {
                ebase._AltatecOpts = value;
            }
        }

        [XmlIgnore]
        public Hashtable _UserData
        {
            get
            {
                // Created lazily, so the table exists from the first read. FindElement and the
                // setters depend on this for their RECURSE guard.
                if (ebase._UserData == null)
                {
                    ebase._UserData = new Hashtable();
                }
                return ebase._UserData;
            }
        }


        /// <summary>Returns null: this is not a list</summary>
        /// <remarks>
        /// <para>We have to treat _AddToList for complex lists and simple lists in a special way. This
        /// doesn't return anything since we can't construct the element and we cannot determine if a list
        /// was defined in the XML or not</para>
        /// </remarks>
        public IEmfXML _AddToList()
        {
            return null;
        }

        public int _TotalInList()
        {
            return -1;
        }

        public IEmfXML _GetObjectByIndex(int idx)
        {
            return null;
        }

        public void _SaveEMFOptions()
        {
            ebase.SaveEmfOptions();
        }

        public void _RestoreEMFOptions()
        {
            ebase.RestoreEmfOptions();
        }

        public bool _IsDefined()
        {
            // A single element counts as defined whenever it exists as an object; lists answer by
            // their item count instead.
            return true;
        }

        /// <summary>
        /// Uses the same three-step search as FindElement, but only asks whether a property with
        /// the name exists, not whether it holds a value. The choice step defers to
        /// _ChoiceDoesElementExists, whose answer becomes the result.
        /// </summary>
        public bool _DoesChildElementExists(String name)
        {
            Boolean found = false;

            PropertyInfo[] ps = GetType().GetProperties();
            for (int rr = 0; rr < ps.Length; rr++)
            {
                PropertyInfo p = ps[rr];
                if (p.Name == name)
                {
                    found = true;
                    break;
                }
            }

            if (found == false && (this is IEmfXMLNameManglerHandler && _UserData["RECURSE"] == null))
            {
                String mangledName = ((IEmfXMLNameManglerHandler)this)._NameMangled(name);
                if (mangledName != null)
                {
                    _UserData["RECURSE"] = 1;
                    found = _DoesChildElementExists(mangledName);
                    _UserData["RECURSE"] = null;
                }
            }

            if (found == false && (this is IEmfXMLChoiceCheck))
            {
                found = ((IEmfXMLChoiceCheck)this)._ChoiceDoesElementExists(name);
            }

            return found;
        }

        /// <summary>
        /// Maps the target type to the matching static Parse, which uses the current culture for
        /// whole numbers and dates; fractional numbers are read in XML's invariant form. Enums go
        /// to EmfEnum.Parse and strings pass through unchanged. An
        /// unparsable Guid gives null, as does any type not listed here, such as a nullable type or
        /// a class. Other parse failures throw, and a null value makes the parsers throw
        /// ArgumentNullException.
        /// </summary>
        public static object Parse(string value, Type type)
        {
            System.Guid guid;

            if (type.IsEnum)
            {
                return EmfEnum.Parse(type, value);
            }
            else if (type.Equals(typeof(System.String)))
            {
                return value;
            }
            else if (type.Equals(typeof(System.Boolean)))
            {
                // Boolean.Parse accepts only true or false in any letter case, so a schema value
                // of 1 or 0 throws FormatException.
                return System.Boolean.Parse(value);
            }
            else if (type.Equals(typeof(System.Int32)))
            {
                return System.Int32.Parse(value);
            }
            else if (type.Equals(typeof(System.Int16)))
            {
                return System.Int16.Parse(value);
            }
            else if (type.Equals(typeof(System.Int64)))
            {
                return System.Int64.Parse(value);
            }
            else if (type.Equals(typeof(System.Double)))
            {
                return System.Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (type.Equals(typeof(System.Byte)))
            {
                return System.Byte.Parse(value);
            }
            else if (type.Equals(typeof(System.SByte)))
            {
                return System.SByte.Parse(value);
            }
            else if (type.Equals(typeof(System.Char)))
            {
                return System.Char.Parse(value);
            }
            else if (type.Equals(typeof(System.DateTime)))
            {
                return System.DateTime.Parse(value);
            }
            else if (type.Equals(typeof(System.Decimal)))
            {
                return System.Decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (type.Equals(typeof(System.Guid)))
            {
                // Only Guid parsing is caught. Malformed text returns null, and callers such as
                // SetChildValue then leave the property as it was.
                try
                {
                    guid = new System.Guid(value);
                    return guid;
                }
                catch
                {
                    return null;
                }
            }

            else if (type.Equals(typeof(System.UInt16)))
            {
                return System.UInt16.Parse(value);
            }
            else if (type.Equals(typeof(System.UInt32)))
            {
                return System.UInt32.Parse(value);
            }
            else if (type.Equals(typeof(System.UInt64)))
            {
                return System.UInt64.Parse(value);
            }
            else if (type.Equals(typeof(System.Single)))
            {
                return System.Single.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            else return null;
        }

        /// <summary>
        /// Runs the optional SetFilter delegate. It receives the owner, the child name, the value
        /// by ref, a permit flag by ref, and the value's ToString form, and may swap the value or
        /// clear the flag. With no delegate the value passes through unchanged; with the flag
        /// cleared the result is null.
        /// </summary>
        protected Object SetFilter(Object setvalue, String childName)
        {
            bool chk = true;
            String sv;

            if (_AltatecOpts.Filters.SetFilter != null)
            {
                sv = null;
                if (setvalue != null)
                {
                    // A null value reaches the delegate as a null string, so ToString is never
                    // called on null.
                    sv = setvalue.ToString();
                }
                _AltatecOpts.Filters.SetFilter(this, childName, ref setvalue, ref chk, sv);
            }

            if (chk == true)
            {
                return setvalue;
            }

            return null;
        }

    }

    /// <summary>Base class for all altatec list types</summary>
    /// <remarks>
    /// <para>Ensure all lists in schemamaster inherit from this class</para>
    /// </remarks>
    [Serializable]
    public class EmfXmlBaseCollection : CollectionBase, IEmfXML
    {
        private altatecXmlCommonBase ebase;


        /// <summary>Adds an class object to this list and fixes its parent</summary>
        /// <param name="value">Object to add to the list </param>
        /// 
        protected int AddToListAndApplyFilters(Object value)
        {
            // Relinks an IEmfXML item to this list before adding it, so the item's parent becomes
            // the list and its options become the list's shared options. Values that are not
            // IEmfXML, such as parsed simple values, are added as they are. Returns the new index
            // from List.Add.
            if (value is IEmfXML)
            {
                ((IEmfXML)value)._DeserializeFixParents(this);
            }
            return List.Add(value);
        }

        public EmfXmlBaseCollection(Object parent)
        {
            ebase = new altatecXmlCommonBase(parent, this);
        }

        public IEmfXML GetParent()
        {
            return ebase.GetParent();
        }

        public bool IsList()
        {
            return true;
        }

        public object EmfXmlBaseTypeObject()
        {
            return this;
        }

        public IEmfXML FindElement(string name)
        {
            // A list has no named children, so these lookup and set members return null or false;
            // reach items through _GetObjectByIndex instead.
            return null;
        }

        public bool SetChildValue(string childElemName, string value)
        {
            return false;
        }

        public bool SetChildValueComplex(string childElemName, IEmfXML child)
        {
            return false;
        }


        public IEmfXML GetXPath(String pathExpression)
        {
            return null;
        }

        public virtual void _DeserializeFixParents(IEmfXML parentObj)
        {
            // Relinks this list, then every IEmfXML item to this list, so one call after
            // deserialization binds the list and its items to the parent's options.
            ebase.prnt = parentObj;

            if (parentObj != null)
            {
                ebase._AltatecOpts = parentObj._AltatecOpts;
            }

            foreach (Object obj in List)
            {
                if (obj is IEmfXML)
                {
                    ((IEmfXML)obj)._DeserializeFixParents(this);
                }
            }
        }

        public virtual void ClearAttributes()
        {
            // Forwards to each item; simple values are skipped.
            foreach (Object obj in List)
            {
                if (obj is IEmfXML)
                {
                    ((IEmfXML)obj).ClearAttributes();
                }
            }
        }

        public virtual void InitAttrs()
        {
            foreach (Object obj in List)
            {
                if (obj is IEmfXML)
                {
                    ((IEmfXML)obj).InitAttrs();
                }
            }
        }


        [XmlIgnore]
        public EmfXmlOptions _AltatecOpts
        {
            get
            {
                return ebase._AltatecOpts;
            }
            set
            {
                ebase._AltatecOpts = value;
            }
        }

        [XmlIgnore]
        public Hashtable _UserData
        {
            get
            {
                if (ebase._UserData == null)
                {
                    ebase._UserData = new Hashtable();
                }
                return ebase._UserData;
            }
        }



        /// <summary>Appends an empty element of this array type to the list</summary>
        /// <remarks>
        /// <para>IEmfList objects must use this function to add new elements to them</para>
        /// </remarks>
        public IEmfXML _AddToList()
        {
            // Only lists implementing IEmfComplexList can create an empty item; others return
            // null, so callers must check the result.
            if (this is IEmfComplexList)
            {
                return ((IEmfComplexList)this).AddToComplexList();
            }
            else
            {
                return null;
            }

        }

        public int _TotalInList()
        {
            return Count;
        }


        public IEmfXML _GetObjectByIndex(int idx)
        {
            // Throws ArgumentOutOfRangeException for an index outside 0..Count-1, and
            // InvalidCastException if the item is a simple value rather than an IEmfXML.
            return (IEmfXML)List[idx];
        }

        public void _SaveEMFOptions()
        {
            ebase.SaveEmfOptions();
        }

        public void _RestoreEMFOptions()
        {
            ebase.RestoreEmfOptions();
        }

        public bool _IsDefined()
        {
            // An empty list counts as not defined, so a list with no items is treated as absent.
            if (_TotalInList() > 0) { return true; }
            return false;
        }


        public virtual Type _GetArrayType()
        {
            // Returns null unless a derived class overrides it; _AddSimpleType passes this type to
            // Parse.
            return null;
        }

        public void _AddSimpleType(String value)
        {
            // The parsed value is added directly rather than through AddToListAndApplyFilters. An
            // unparsable Guid or an unhandled type adds a null entry.
            List.Add(EmfXmlBaseType.Parse(value, _GetArrayType()));
        }

        /// <summary>Sort the list with the specified comparer</summary>
        public void Sort(IComparer comp)
        {
            // Sorting InnerList reorders the items without going through CollectionBase's OnSet or
            // OnValidate hooks.
            InnerList.Sort(comp);
        }

        /// <summary>Looks for an element in the list</summary>
        /// <remarks>
        /// <para>This function returns the index of the element, or -1 if no match was found.</para>
        /// </remarks>
        public int _GetIndexByObject(Object obj)
        {
            for (int rr = 0; rr <= List.Count - 1; rr++)
            {
                // == on object compares references, so a boxed simple value matches only the same
                // box, never an equal value.
                if (List[rr] == obj)
                {
                    return rr;
                }
            }
            return -1;
        }

        /// <summary>Looks for an element in a list and removes it</summary>
        /// <remarks>
        /// <para>This function returns false if it failed to find the object in the list. Otherwise true</para>
        /// </remarks>
        public Boolean RemoveObj(Object obj)
        {
            // Removes the first occurrence found by reference; any duplicates after it stay in the
            // list.
            int found = _GetIndexByObject(obj);
            if (found != -1)
            {
                RemoveAt(found);
                return true;
            }

            return false;
        }

    }

}
