using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Resources;
using System.Security;

namespace Altatec.MessageFramework.Xml
{
		/// <summary>
		/// Callback used by legacy population when a child element carries an xsi:type attribute;
		/// it returns the object to populate for that element, or null to fall back to setting a
		/// simple value.
		/// </summary>
		public delegate IEmfXML AltatecLegacyXmlXSIHelper(IEmfXML parent, string elementName, string xsitype);

	  /// <summary>
	  /// Static entry points that write IEmfXML objects to XML strings and read them back, plus a
	  /// reflective populator for legacy XML without type hints.
	  /// </summary>
	  public class EmfXMLSerializer
    {
        /// <summary>
        /// Serializes the object to XML using a different root element name.  Returns xml as string.
        /// </summary>
        /// <param name="Obj"></param>
        /// <returns></returns>
        public static System.String ToXmlWithAlteredRootElement(Altatec.MessageFramework.Xml.IEmfXML Obj, System.String newRoot)
        {
            // The namespace comes from XmlRoot first and falls back to XmlType only when no
            // XmlRoot exists; an empty namespace on either leaves "" in place.
            System.String targetNamespace = "";
            System.Xml.Serialization.XmlRootAttribute xmlRoot = EmfUtils.ExtractXmlRootAttribute(Obj.GetType());
            if (xmlRoot != null)
            {
                if (!System.String.IsNullOrEmpty(xmlRoot.Namespace))
                {
                    targetNamespace = xmlRoot.Namespace;
                }
            }
            else
            {
                XmlTypeAttribute xmlTypeAtt = EmfUtils.ExtractXmlTypeAttribute(Obj.GetType());
                if (xmlTypeAtt != null)
                {
                    if (!System.String.IsNullOrEmpty(xmlTypeAtt.Namespace))
                    {
                        targetNamespace = xmlTypeAtt.Namespace;
                    }
                }
            }

            // IsNullable is false, so the replacement root never gets an xsi:nil form; the
            // serializer is built for the runtime type, not a declared type.
            XmlRootAttribute newXmlRoot = new XmlRootAttribute();
            newXmlRoot.ElementName = newRoot;
            newXmlRoot.Namespace = targetNamespace;
            newXmlRoot.IsNullable = false;
            
            return EmfSerialize(Obj, null, newXmlRoot);

        }

        /// <summary>
        /// A non-empty AlternativeRootElement in the object's options wins over ObjType, which is
        /// then ignored.
        /// </summary>
        public static System.String ToXml(Altatec.MessageFramework.Xml.IEmfXML Obj, System.Type ObjType)
        {
            if (System.String.IsNullOrEmpty(Obj._AltatecOpts.OutputOpts.AlternativeRootElement))
            {
                return EmfSerialize(Obj, ObjType, null);
            }
            else
            {
                return ToXmlWithAlteredRootElement(Obj, Obj._AltatecOpts.OutputOpts.AlternativeRootElement);
            }
        }

        /// <summary>
        /// Options are saved before any change and restored in finally, so DefaultCreate=false and
        /// parent fixes do not leak past this call, even when serialization throws.
        /// </summary>
        private static System.String EmfSerialize(Altatec.MessageFramework.Xml.IEmfXML Obj, System.Type ObjType, System.Xml.Serialization.XmlRootAttribute optXmlRoot)
        {
            Obj._SaveEMFOptions();

            try
            {
                // DefaultCreate is switched off before serializing, presumably so that reading
                // properties during output does not create empty children.
                Obj._AltatecOpts.DefaultCreate = false;
                // Parent links are rebuilt from the current parent down before writing.
                Obj._DeserializeFixParents(Obj.GetParent());

                using (MemoryStream ms = new MemoryStream())
                {
                    XmlWriterSettings myWriterSettings = new XmlWriterSettings();
                    myWriterSettings.Encoding = System.Text.Encoding.UTF8;
                    myWriterSettings.NewLineChars = System.Environment.NewLine;
                    // XmlVersionHeader false means no <?xml ...?> declaration is written.
                    myWriterSettings.OmitXmlDeclaration = !Obj._AltatecOpts.OutputOpts.XmlVersionHeader;
                    
                    if (Obj._AltatecOpts.OutputOpts.PreserveNestedCRs)
                    {
                        // NewLineHandling.None writes carriage returns inside text as-is instead
                        // of normalizing or entity-encoding them.
                        myWriterSettings.NewLineHandling = System.Xml.NewLineHandling.None;
                    }

                    // indenting forces a new-line to be inserted - messing with Preserve NewLines (CRs).
                    myWriterSettings.Indent = Obj._AltatecOpts.OutputOpts.PrettyPrint;
                    // With PrettyPrint on, every nested element is indented by one tab per level.
                    if (myWriterSettings.Indent)
                    {
                        myWriterSettings.IndentChars = "\t";
                    }

                    // With no replacement root the cache key is type plus TargetNamespace; with
                    // one, it is runtime type plus root name and namespace.
                    System.Xml.Serialization.XmlSerializer mySerializer = optXmlRoot == null ? 
                        XmlSerializerCache.GetXmlSerializer(ObjType, Obj._AltatecOpts.OutputOpts.TargetNamespace) : 
                        XmlSerializerCache.GetXmlSerializer(Obj.GetType(), optXmlRoot);

                    using (XmlWriter myWriter = XmlWriter.Create(ms, myWriterSettings))
                    {
                        mySerializer.Serialize(myWriter, Obj, Obj._AltatecOpts.OutputOpts.NameSpaces);
                        // The writer must be flushed and closed before the stream is rewound, or
                        // the tail of the output could be missing from the string.
                        myWriter.Close();
                    }
                    ms.Position = 0;
                    // Reading back as UTF-8 matches the writer encoding; a leading byte-order
                    // mark, if written, is consumed by the reader rather than returned.
                    using (StreamReader sr = new StreamReader(ms, System.Text.Encoding.UTF8))
                    {
                        System.String retVal = sr.ReadToEnd();

                        ms.Close();
                        return retVal;
                    }
                }
            }
            finally
            {
                Obj._RestoreEMFOptions();
            }

        }

        /// <summary>
        /// Reads an xml string to find the RootElement name.
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="xmlRootElem"></param>
        /// <param name="defaultNS"></param>
        public static void PeekIntoXmlString(System.String xml, out System.String xmlRootElem, out System.String defaultNS)
        {
            // Both outputs stay "" when the input has no element at all.
            xmlRootElem = "";
            defaultNS = "";
            using (StringReader oXmlReader = new StringReader(xml))
            using (XmlTextReader xtr = new XmlTextReader(oXmlReader))
            {
                // A null resolver means no external DTD or entity is fetched while peeking.
                xtr.XmlResolver = null;
                while (xtr.Read())
                {
                    if (xtr.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        // Only the first element is read, then the method returns; the rest of the
                        // document is never parsed, so later malformed content is not detected
                        // here.
                        xmlRootElem = xtr.LocalName;
                        if (xtr.Namespaces)
                        {
                            defaultNS = xtr.NamespaceURI;
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the type's own serializer only when the document root matches its XmlRoot name or
        /// an unqualified XmlType name; otherwise deserializes against the root actually found.
        /// Only the fallback path rebuilds parent links.
        /// </summary>
        public static System.Object FromXml(System.String Xml, Type ObjType)
        {
            System.String foundRootElement;
            System.String foundDefaultNS;
            PeekIntoXmlString(Xml, out foundRootElement, out foundDefaultNS);

            Boolean rootElementOK = false;

            System.Xml.Serialization.XmlRootAttribute xmlRoot = EmfUtils.ExtractXmlRootAttribute(ObjType);
            if (xmlRoot != null)
            {
                // Only the element name is compared here; the namespace found is not checked
                // against XmlRoot.Namespace.
                if (foundRootElement == xmlRoot.ElementName)
                {
                    rootElementOK = true;
                }
            }

            // root elements didn't match, but it's OK, if XmlType is used, and Xmltype name matches foundrootelement and namespace is empty
            if (!rootElementOK)
            {
                XmlTypeAttribute xmlType = EmfUtils.ExtractXmlTypeAttribute(ObjType);
                if (xmlType != null)
                {
                    // Example: type [XmlType("Order")] with input <Order> and no default namespace
                    // passes; <Order xmlns="urn:x"> does not and goes to the fallback.
                    if ((foundRootElement == xmlType.TypeName) && (foundDefaultNS == ""))
                    {
                        rootElementOK = true;
                    }
                }
            }

            if (rootElementOK)
            {
                System.Xml.Serialization.XmlSerializer mySerializer = XmlSerializerCache.GetXmlSerializer(ObjType);

                using (StringReader oXmlReader = new StringReader(Xml))
                using (XmlTextReader xtr = new XmlTextReader(oXmlReader))
                {
                    xtr.XmlResolver = null;
                    System.Object deserVal = mySerializer.Deserialize(xtr);
                    xtr.Close();
                    oXmlReader.Close();
                    return deserVal;
                }

            }
            else
            {
                return FromXMLIgnorRoot(Xml, ObjType, foundRootElement, foundDefaultNS);
            }
        }

        /// <summary>
        /// Builds a serializer whose root is the inbound root name and namespace, so any root name
        /// is accepted, then casts to IEmfXML; a type that is not IEmfXML throws
        /// InvalidCastException.
        /// </summary>
        private static Altatec.MessageFramework.Xml.IEmfXML FromXMLIgnorRoot(System.String Xml, Type ObjType, System.String inboundRoot, System.String inboundDefaultNS)
        {

            System.Xml.Serialization.XmlRootAttribute newXmlRoot = new System.Xml.Serialization.XmlRootAttribute();
            newXmlRoot.ElementName = inboundRoot;
            newXmlRoot.Namespace = inboundDefaultNS;
            newXmlRoot.IsNullable = false;

            System.Xml.Serialization.XmlSerializer mySerializer = XmlSerializerCache.GetXmlSerializer(ObjType, newXmlRoot);

            using (StringReader oXmlReader = new StringReader(Xml))
            using (XmlTextReader xtr = new XmlTextReader(oXmlReader))
            {
                xtr.XmlResolver = null;
                object o = mySerializer.Deserialize(xtr);
                xtr.Close();
                oXmlReader.Close();
                IEmfXML ret = (IEmfXML)o;
                // Null parent marks the result as the top of the graph before child parent links
                // are set.
                ret._DeserializeFixParents(null);
                return ret;
            }
        }

        public static Altatec.MessageFramework.Xml.IEmfXML FromXMLIgnorRoot(System.String Xml, Type ObjType)
        {
            System.String foundRootElement;
            System.String foundDefaultNS;
            PeekIntoXmlString(Xml, out foundRootElement, out foundDefaultNS);

            return FromXMLIgnorRoot(Xml, ObjType, foundRootElement, foundDefaultNS);

        }

        /// <summary>
        /// Deserializes Xml from the manifest of an xsdResourceAssembly, e.g. the resource
        /// results.Schema.PDOGetPDRResults.xml is loaded from calling the name:
        /// FromXMLManifest(typeof(PDOGetPDRResults), Assembly.GetExecutingAssembly(), "Schema.PDOGetPDRResults.xml");
        /// </summary>
        /// <param name="ObjType"></param>
        /// <param name="xsdResourceAssembly"></param>
        /// <param name="configXMLResourceName"></param>
        /// <returns></returns>
        public static Altatec.MessageFramework.Xml.IEmfXML FromXMLManifest(Type ObjType, Assembly xsdResourceAssembly, System.String configXMLResourceName)
        {
            // The leading dot keeps the match on a whole name segment: "Schema.A.xml" matches
            // "x.Schema.A.xml" but not "x.MySchema.A.xml".
            configXMLResourceName = "." + configXMLResourceName;

            Stream xmlStream = null;
            string[] manifestResources = xsdResourceAssembly.GetManifestResourceNames();
            for (int i = 0; i <= manifestResources.Length - 1; i++)
            {
                // Matching is case-insensitive and by suffix; the first manifest entry that
                // matches wins when several do.
                if (manifestResources[i].ToLower().EndsWith(configXMLResourceName.ToLower()))
                {
                    xmlStream = xsdResourceAssembly.GetManifestResourceStream(manifestResources[i]);
                    break;
                }
            }

            if (xmlStream == null)
            {
                // Thrown when no resource name ends with the requested name.
                throw new Exception(String.Format("Unable to locate config xml {0} from assembly {1}",
                    configXMLResourceName,
                    xsdResourceAssembly.FullName));
            }

            System.Xml.Serialization.XmlSerializer mySerializer = XmlSerializerCache.GetXmlSerializer(ObjType);
            // The resource stream is closed even if Deserialize throws.
            System.Object deserVal;
            try
            {
                deserVal = mySerializer.Deserialize(xmlStream);
            }
            finally
            {
                xmlStream.Close();
            }

            Altatec.MessageFramework.Xml.IEmfXML ret = (Altatec.MessageFramework.Xml.IEmfXML)deserVal;
            ret._DeserializeFixParents(null);
            return ret;

        }

        /// <summary>
        /// Populates a bound object from a legacy (none XSitype populated) Xml serialized object give by xml.
        /// 
        /// 
        /// 
        /// </summary>
        /// <param name="Xml"></param>
        /// <param name="XmlObjInst"></param>
        public static void FromLegacyXml(System.String Xml, Altatec.MessageFramework.Xml.IEmfXML XmlObjInst)
        {


            // The whole document is loaded into a DOM and walked by element name instead of going
            // through XmlSerializer.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            using (StringReader oReader = new StringReader(Xml))
            {
                xmlDoc.Load(oReader);
            }

            XmlNamespaceManager mgr = new XmlNamespaceManager(xmlDoc.NameTable);

            // With root checks enabled, the instance must implement IEmfXMLRootElement and its
            // RootElementName must equal the document root's qualified Name, prefix included.
            if (XmlObjInst._AltatecOpts.LegacyXML.performRootElementChecks)
            {
                if (!(XmlObjInst is Altatec.MessageFramework.Xml.IEmfXMLRootElement))
                {
                    throw new System.Xml.XmlException("Root element does not implement IEmfXMLRootElement.");
                }

                if (((Altatec.MessageFramework.Xml.IEmfXMLRootElement)XmlObjInst).RootElementName != xmlDoc.DocumentElement.Name)
                {
                    throw new System.Xml.XmlException("Root element names do not match in schema and binding object - cannot continue.");
                }
            }

            if (xmlDoc.DocumentElement != null)
            {
                PopulateChildElements(xmlDoc.DocumentElement, XmlObjInst, xmlDoc.DocumentElement.Name);
            }
        }

        /// <summary>
        /// PopulateChildElements.
        /// </summary>
        /// <param name="DomNode"></param>
        /// <param name="AltatecNode"></param>
        /// <param name="level"></param>
        public static void PopulateChildElements(System.Xml.XmlNode DomNode, Altatec.MessageFramework.Xml.IEmfXML AltatecNode, System.String level)
        {
            // Attributes are handled first, then child nodes; non-element nodes passed in are
            // ignored.
            if (DomNode.NodeType == System.Xml.XmlNodeType.Element)
            {
                // Handle Element attributes..
                foreach (System.Xml.XmlNode node in DomNode.Attributes)
                {
                    IEmfXML child;
                    child = AltatecNode.FindElement(node.Name);
                    if (child == null)
                    {
                        // An attribute with no matching child object is set as a simple value by
                        // name.
                        AltatecNode.SetChildValue(node.Name, node.Value);
                    }
                    else
                    {
                        if (child.IsList())
                        {
                            IEmfXML temp = child._AddToList();
                            if (temp == null)
                            {
                                ((EmfXmlBaseCollection)child)._AddSimpleType(node.Value);
                            }
                        }
                    }
                }

                foreach (System.Xml.XmlNode node in DomNode.ChildNodes)
                {
                    IEmfXML child;
                    child = AltatecNode.FindElement(node.Name);

                    if (child == null)
                    {
                        // test if we are processing a SimpleList as instructed in user data of altatec object
                        if (AltatecNode._UserData["SIMPLELIST"] != null)
                        {
                            if (node.ChildNodes.Count > 0)
                            {
                                ((EmfXmlBaseCollection)AltatecNode)._AddSimpleType(node.ChildNodes[0].Value);
                            }
                            else
                            {
                                if (node.Value != null)
                                {
                                    ((EmfXmlBaseCollection)AltatecNode)._AddSimpleType(node.Value);
                                }
                            }
                            continue;
                        }


                        // here we check if a list item element needs to be manufactured -> autocreate.
                        if (AltatecNode.GetParent() != null)
                        {
                            if (AltatecNode.GetParent().IsList())
                            {
                                // if we've got this far, we should be processing a child from a list!..
                                if ((AltatecNode is EmfXmlBaseType) && (!((EmfXmlBaseType)AltatecNode)._DoesChildElementExists(node.Name)))
                                {
                                    if ((node.NodeType != System.Xml.XmlNodeType.Text))
                                    {
                                        IEmfXML p = AltatecNode.GetParent();
                                        // Inside a list item, an element this item does not define
                                        // belongs to a new sibling: the last list item is reused
                                        // once if it was just auto-created, otherwise a new one is
                                        // added.
                                        child = p._GetObjectByIndex(p._TotalInList() - 1);
                                        if (child is EmfXmlBaseType)
                                        {
                                            if (((EmfXmlBaseType)child)._UserData["AUTOCREATE"] == null)
                                            {
                                                child = p._AddToList();
                                            }
                                            ((EmfXmlBaseType)child)._UserData["AUTOCREATE"] = null;
                                        }
                                    }
                                }
                            }
                        }

                        // here we check if there's an _XSI:TYPE attribute, if so we need to 
                        // take some extra steps..
                        if (child == null)
                        {
                            if ((AltatecNode._AltatecOpts.LegacyXML.XSIHelper != null) && (node.Attributes != null))
                            {
                                foreach (XmlNode xsitypeNode in node.Attributes)
                                {
                                    // The attribute name is compared case-insensitively and
                                    // literally, so only the "xsi" prefix is recognized.
                                    string foo = xsitypeNode.Name.ToLower();
                                    if (foo == "xsi:type")
                                    {
                                        child = AltatecNode._AltatecOpts.LegacyXML.XSIHelper(AltatecNode, node.Name, xsitypeNode.Value);
                                        break;
                                    }
                                }
                            }
                        }

                    }

                    if (child != null)
                    {
                        if (child.IsList())
                        {
                            // A list child gets a new item to fill; when _AddToList returns null
                            // the list holds simple types, so it is marked SIMPLELIST for the
                            // recursive call.
                            IEmfXML newChild = child._AddToList();
                            if (newChild != null)
                            {
                                child = newChild;
                                if (child is EmfXmlBaseType)
                                {
                                    ((EmfXmlBaseType)child)._UserData["AUTOCREATE"] = 1;
                                }
                            }
                            else
                            {
                                child._UserData["SIMPLELIST"] = true;
                            }
                        }

                        if (child != null)
                        {
                            // The path is built with a backslash per level, e.g.
                            // "Root\\Order\\Line".
                            PopulateChildElements(node, child, level + "\\" + node.Name);
                            // simple types - Mixed
                            if (node.ChildNodes.Count > 0)
                            {
                                // Only the first child node's text is used; text after a nested
                                // element in mixed content is not read. Mixed takes precedence
                                // over Value.
                                if ((child is EmfXmlBaseType) && (node.ChildNodes[0].Value != null))
                                {
                                    if (((EmfXmlBaseType)child)._DoesChildElementExists("Mixed"))
                                    {
                                        child.SetChildValue("Mixed", node.ChildNodes[0].Value);
                                    }
                                    else
                                    {
                                        // integer types - Value
                                        if (((EmfXmlBaseType)child)._DoesChildElementExists("Value"))
                                        {
                                            child.SetChildValue("Value", node.ChildNodes[0].Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (node.ChildNodes.Count > 0)
                        {
                            // A child with no matching object is set from its first child node's
                            // value, which is null when that node is an element.
                            AltatecNode.SetChildValue(node.Name, node.ChildNodes[0].Value);
                        }
                    }
                } // end foreach node<childnodes
            }
        }
    }

    public delegate object AltatecXmlGetFilterDelegate(EmfXmlBaseType parent, System.String elementName, Object Value);
    public delegate void AltatecXmlSetFilterDelegate(EmfXmlBaseType parent,
        System.String elementName,
        ref System.Object elementValue,
        ref Boolean willSet,
        System.String originalValueAsString);

    /// <summary>
    /// The interface which defines all methods of all EMF xml classes.
    /// </summary>
    public interface IEmfXML
    {
			/// <summary>
			/// Returns the parent object as IEmfXML
			/// </summary>
			/// <returns>IEmfXML</returns>
      IEmfXML GetParent();

			/// <summary>
			/// Returns bool T/F if the object implements CollectionBase
			/// </summary>
			/// <returns></returns>
      bool IsList();

			/// <summary>
			/// Returns a cast object.
			/// </summary>
			/// <returns></returns>
			object EmfXmlBaseTypeObject();

			/// <summary>
			/// Attempts to find a collection item (DeveloperOrg), (System.Collections).
			/// </summary>
			/// <param name="name"></param>
			/// <returns></returns>
	    IEmfXML FindElement(string name);

			/// <summary>
			/// Sets a Simple Type - if it exists.
			/// </summary>
			/// <param name="childElemName"></param>
			/// <param name="value"></param>
			/// <returns></returns>
			bool SetChildValue(string childElemName, string value);

			/// <summary>
			/// Sets a child element to an IEmfXML object, looks up child element defined by name.
			/// </summary>
			/// <param name="childElemName"></param>
			/// <param name="child"></param>
			/// <returns></returns>
    	bool SetChildValueComplex(string childElemName, IEmfXML child);

			/// <summary>
			/// Lookup XPATH
			/// </summary>
			/// <param name="pathExpression"></param>
			/// <returns></returns>
			IEmfXML GetXPath(string pathExpression);

			/// <summary>
			/// Deserialize post fix - matches parent objects. Use only for debug and Deserialise purposes only..
			/// </summary>
			/// <param name="parentObj"></param>
    	void _DeserializeFixParents(IEmfXML parentObj);

			/// <summary>
			/// Clears all Simple Type Attributes
			/// </summary>
    	void ClearAttributes();

			/// <summary>
			/// Initializes all defined child attribute elements.
			/// </summary>
    	void InitAttrs();

			/// <summary>
			/// Collection of EMF options.
			/// </summary>
			EmfXmlOptions _AltatecOpts
			{
				get;
				set;
			}

			/// <summary>
			/// UserData for internal message passing - its used by MF to store behavioral attributes.
			/// </summary>
			System.Collections.Hashtable _UserData { get; }

			/// <summary>
			/// Adds an object to a list - returns the list item, or temp list item (must be set to list and added again for
			/// derived list members).
			/// </summary>
			/// <returns></returns>
    	IEmfXML _AddToList();

			/// <summary>
			/// Total number of objects in internal list.
			/// </summary>
			/// <returns></returns>
			int _TotalInList();

			/// <summary>
			/// Gets the object as an index from the collection..
			/// </summary>
			/// <param name="idx"></param>
			/// <returns></returns>
			IEmfXML _GetObjectByIndex(int idx);

			/// <summary>
			/// Sets up a session for the msgframwork.
			/// </summary>
			void _SaveEMFOptions();
			/// <summary>
			/// Restores a messageframework session after msgframework options.
			/// </summary>
			void _RestoreEMFOptions();

			/// <summary>
			/// Is this object defined, that is, does it have any properties?
			/// </summary>
			bool _IsDefined();

			/// <summary>
			/// ElementName property returns the name of the class' element name in the XSD
			/// </summary>
			string _ElementName { get; }

			/// <summary>
			/// Returns and xpath expression from this item to its containing parent.
			/// </summary>
			string _ComputeXPathFromParent { get; }

			/// <summary>
			/// Returns the xml element name typename defined in the XSD, rather than the name in the object class
			/// </summary>
			string _XmlTypeName { get; }
    }

    /// <summary>
    /// Interfaces that defines a root element type object IEmfXML compatible.
    /// </summary>
    public interface IEmfXMLRootElement : IEmfXML
    {
			string TargetNamespace();


			/// <summary>
			/// Returns the root elements namespace type.
			/// </summary>
			XmlSerializerNamespaces GetNamespaces();

			/// <summary>
			/// Returns the root element name defined in the W3C Xsd itself.
			/// </summary>
			string RootElementName
			{
				get;
			}

			/// <summary>
			/// The W3C Xsd resource name if sourced from an embedded resource.
			/// </summary>
			string _xmlRootXSD
			{
				get;
			}

			/// <summary>
			/// Validates the object against the W3C Xsd - can only evaluate if an XSD resource has been selected.
			/// </summary>
			/// <param name="error"></param>
			/// <returns></returns>
			bool Validate(out System.String error);

			/// <summary>
			/// Returns the object graph as XML.  
			/// </summary>
			/// <returns></returns>
			string RootXML();
    }

    /// <summary>
    /// Interface for Complex List handling.
    /// </summary>
    public interface IEmfComplexList
    {
			/// <summary>
			/// Equivilent to UML's AddTochoicelist - Method is used to add an
			/// element on the choice type.
			/// </summary>
			/// <returns></returns>
      IEmfXML AddToComplexList();
    }

    /// <summary>
    /// Process-wide cache of XmlSerializer instances. Serializers built with namespace or root
    /// overloads are not reused by the framework itself, so caching them avoids repeated dynamic
    /// assembly generation.
    /// </summary>
    internal static class XmlSerializerCache
    {
        private static readonly Dictionary<String, XmlSerializer> _cache = new Dictionary<String, XmlSerializer>();
        private static readonly Object syncRoot = new Object();

        internal static XmlSerializer GetXmlSerializer(Type serializerType)
        {
            return GetOrCreateXmlSerializer(serializerType, null, null);
        }

        internal static XmlSerializer GetXmlSerializer(Type serializerType, String defaultNamespace)
        {
            return GetOrCreateXmlSerializer(serializerType, defaultNamespace, null);
        }

        internal static XmlSerializer GetXmlSerializer(Type serializerType, XmlRootAttribute rootAttribute)
        {
            return GetOrCreateXmlSerializer(serializerType, null, rootAttribute);
        }

        private static XmlSerializer GetOrCreateXmlSerializer(Type serializerType, String defaultNamespace, XmlRootAttribute rootAttribute)
        {

            var key = GenerateKey(serializerType, defaultNamespace, rootAttribute);
            var cachedSerializer = default(XmlSerializer);
            
            bool lockTaken = false;
            try
            {
                // Serializers are built while the lock is held, so concurrent first calls for
                // different keys wait for each other.
                System.Threading.Monitor.Enter(syncRoot, ref lockTaken);
                if (!_cache.TryGetValue(key, out cachedSerializer))
                {
                    // When both namespace and root are given, the namespace wins and the root is
                    // ignored, although the key includes both.
                    if (String.IsNullOrEmpty(defaultNamespace) && rootAttribute == null)
                    {
                        cachedSerializer = new XmlSerializer(serializerType);
                    }
                    else if (!String.IsNullOrEmpty(defaultNamespace))
                    {
                        cachedSerializer = new XmlSerializer(serializerType, defaultNamespace);
                    }
                    else if (rootAttribute != null)
                    {
                        cachedSerializer = new XmlSerializer(serializerType, rootAttribute);
                    }
                    else
                    {
                        // Unreachable with the branches above; kept as the fallthrough.
                        throw CreateArgumentException(serializerType, defaultNamespace, rootAttribute);
                    }
                    if (!_cache.ContainsKey(key))
                    {
                        _cache.Add(key, cachedSerializer);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(syncRoot);
                }
            }

            return cachedSerializer;
        }

        private static ArgumentException CreateArgumentException(Type serializerType, string defaultNamespace, XmlRootAttribute rootAttribute)
        {
            return new ArgumentException(
                String.Format("GetXmlSerializer has been called with invalid arguments. serializerType: {0} - defaultNamespace: {1} - rootAttribute: {2}",
                              serializerType,
                              defaultNamespace,
                              rootAttribute));
        }

        /// <summary>
        /// Example key: "Ns.Order-urn:x-Order-urn:x". Differing root settings such as IsNullable
        /// are not in the key and share one cached serializer.
        /// </summary>
        private static string GenerateKey(Type serializerType, string defaultNamespace, XmlRootAttribute rootAttribute)
        {
            var sb = new StringBuilder();
            sb.Append(serializerType.FullName);

            if (!String.IsNullOrEmpty(defaultNamespace))
            {
                sb.AppendFormat("-{0}", defaultNamespace);
            }

            if (rootAttribute != null)
            {
                sb.AppendFormat("-{0}", rootAttribute.ElementName);
                sb.AppendFormat("-{0}", rootAttribute.Namespace);
            }

            return sb.ToString();

        }
    }
}
