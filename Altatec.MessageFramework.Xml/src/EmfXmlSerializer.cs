/*
 * Converts objects implementing IEmfXML to XML text with XmlSerializer and reads them back, plus a
 * legacy loader that walks an XmlDocument and pushes values into an existing object tree. All
 * writing goes through EmfSerialize, which saves the object's options, turns off DefaultCreate,
 * calls _DeserializeFixParents, writes UTF-8 according to the output options and restores the
 * options in a finally block. Reading first peeks at the first element's local name and default
 * xmlns. FromXml uses those two values to choose between the type's own root mapping and a root
 * override built from the incoming document.
 */
using System;
using System.Text;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
namespace Altatec.MessageFramework.Xml
{
	public class EmfXMLSerializer
	{
		public static string ToXmlWithAlteredRootElement(IEmfXML Obj,string newRoot)
		{
			// Stays empty when the type has neither attribute or its namespace is empty, so the
			// new root is then written with no namespace.
			string defns = "";

			object[] attr = Obj.GetType().GetCustomAttributes(typeof(System.Xml.Serialization.XmlRootAttribute),false);
			// Only exactly one attribute counts, and inherit is false, so attributes on base types
			// are ignored; the XmlType fallback runs only when there is no XmlRoot at all, not
			// when XmlRoot has an empty namespace.
			if (attr.Length == 1)
			{
				XmlRootAttribute xmlR = (XmlRootAttribute)attr[0];
				if (! string.IsNullOrEmpty(xmlR.Namespace))
				{
					defns = xmlR.Namespace;
				}
			}
			else if (attr.Length == 0)
			{
				attr = Obj.GetType().GetCustomAttributes(typeof(System.Xml.Serialization.XmlTypeAttribute),false);
				if (attr.Length == 1)
				{
					XmlTypeAttribute xmlR = (XmlTypeAttribute)attr[0];
					if (! string.IsNullOrEmpty(xmlR.Namespace))
					{
						defns = xmlR.Namespace;
					}
				}
			}
			System.Xml.Serialization.XmlRootAttribute xmlRoot = new System.Xml.Serialization.XmlRootAttribute();
			xmlRoot.ElementName = newRoot;
			xmlRoot.Namespace = defns;
			xmlRoot.IsNullable = false;
			// ObjType is null here because, with an override root, EmfSerialize builds the
			// serializer from Obj.GetType().
			return EmfSerialize(Obj,null,xmlRoot);
		}

		public static string ToXml(IEmfXML Obj,System.Type ObjType)
		{
			// When an alternative root is set, the ObjType argument and TargetNamespace are not
			// used.
			if (string.IsNullOrEmpty(Obj._AltatecOpts.OutputOpts.AlternativeRootElement))
				return EmfSerialize(Obj,ObjType,null);
			else 
				return ToXmlWithAlteredRootElement(Obj,Obj._AltatecOpts.OutputOpts.AlternativeRootElement);

		}

		private static string EmfSerialize(IEmfXML Obj,System.Type ObjType,System.Xml.Serialization.XmlRootAttribute optXmlRoot)
		{
			// Saving happens before the try, and the finally block restores the options, so the
			// DefaultCreate change below does not outlive the call even when serialization throws.
			Obj._SaveEMFOptions();
			try 
			{
				Obj._AltatecOpts.DefaultCreate = false;
				Obj._DeserializeFixParents(Obj.GetParent());
				using (MemoryStream ms = new MemoryStream())
				{
					XmlWriterSettings xmlws = new XmlWriterSettings();
					xmlws.Encoding = Encoding.UTF8;
					xmlws.NewLineChars = Environment.NewLine;
					// The XML declaration is written only when XmlVersionHeader is true.
					xmlws.OmitXmlDeclaration = ! Obj._AltatecOpts.OutputOpts.XmlVersionHeader;
					if (Obj._AltatecOpts.OutputOpts.PreserveNestedCRs)
						xmlws.NewLineHandling = NewLineHandling.None;
					xmlws.Indent = Obj._AltatecOpts.OutputOpts.PrettyPrint;
					if (xmlws.Indent)
						xmlws.IndentChars = "\t";
				

					XmlSerializer xmlSerializer = null;

					if (optXmlRoot == null)
					{
						// TargetNamespace is passed as the serializer's default namespace.
						xmlSerializer = new XmlSerializer(ObjType,Obj._AltatecOpts.OutputOpts.TargetNamespace); 
					}
					else
					{
						xmlSerializer = new XmlSerializer(Obj.GetType(), optXmlRoot);
					}
									
					using (XmlWriter writer = XmlWriter.Create(ms,xmlws))
					{
						xmlSerializer.Serialize(writer, Obj,Obj._AltatecOpts.OutputOpts.NameSpaces); 
						// Closing flushes the writer into ms; ms must then be rewound, because
						// after writing its position sits at the end and ReadToEnd would return an
						// empty string.
						writer.Close();
					}
					ms.Position = 0;
					// Encoding.UTF8 makes the writer emit a byte order mark; the StreamReader
					// detects and drops it, so the returned string starts with the first markup
					// character.
					using (StreamReader sr = new StreamReader(ms,UTF8Encoding.UTF8))
					{
						string xml =sr.ReadToEnd();
						ms.Close();
						return xml;
					}
				}
			}
			finally
			{
				Obj._RestoreEMFOptions();
			}
		}

		/// <summary>
		/// Reads only up to the first element and returns there. For &lt;a:Order xmlns="urn:x"&gt;,
		/// xmlRootElem is "Order", because the prefix is dropped, and defaultNS is "urn:x".
		/// Prefixed declarations such as xmlns:a have a different Name and are not matched. With no
		/// element, both outputs stay empty.
		/// </summary>
		private static void PeekIntoXmlString(string xml,out string xmlRootElem,out string defaultNS)
		{
			xmlRootElem = "";
			defaultNS = "";
			using (System.IO.StringReader strri = new System.IO.StringReader(xml))
			{	
				using(XmlTextReader xmlr = new XmlTextReader(strri))
				{
					// Turns off resolution of external DTDs and entities while peeking.
					xmlr.XmlResolver = null;
					while (xmlr.Read())
					{
						if (xmlr.NodeType == XmlNodeType.Element)
						{
							xmlRootElem = xmlr.LocalName;
							if (xmlr.HasAttributes)
							{
								for (int i = 0;i<= xmlr.AttributeCount-1;i++)
								{
									xmlr.MoveToAttribute(i);
									string attrName = xmlr.Name;
									if (attrName.ToUpper() == "XMLNS")
									{
										defaultNS = xmlr.Value;
										break;
									}
								}
								xmlr.MoveToElement();
							}
							return;
						}
					}

				}
			}

		}

		// get my data from Xml string conveyed is ObjType
		public static object FromXml(string Xml,System.Type ObjType)
		{
			string xmlRootElem;
			string defaultNS;
			PeekIntoXmlString(Xml,out xmlRootElem,out defaultNS);


			// True when the incoming root equals the type's XmlRoot ElementName, or its XmlType
			// TypeName with no default xmlns. Example: for a type marked [XmlType("Order")], the
			// text <Order> with no xmlns takes the override path with root "Order" and namespace
			// "". Any other input is deserialized with the type's own mapping.
			bool doICatchIgnorRoot = false;

			object[] attr = ObjType.GetCustomAttributes(typeof(System.Xml.Serialization.XmlRootAttribute),false);
			if (attr.Length == 1)
			{
				// Compared case-sensitively against the local name only; the namespace is not
				// checked on this branch.
				if (xmlRootElem == ((XmlRootAttribute)attr[0]).ElementName)
				{
					doICatchIgnorRoot = true;
				}
			}
			if (! doICatchIgnorRoot)
			{
				attr = ObjType.GetCustomAttributes(typeof(System.Xml.Serialization.XmlTypeAttribute),false);
				if (attr.Length == 1)
				{
					if (
							(xmlRootElem == ((XmlTypeAttribute)attr[0]).TypeName)
							&& (defaultNS =="")
						)
					{
						doICatchIgnorRoot = true;
					}
				}
			}
			if (! doICatchIgnorRoot)
			{
                
                XmlSerializer xmlSerializer = new XmlSerializer(ObjType); 
				using (System.IO.StringReader strr = new System.IO.StringReader(Xml))
				{	
					using(XmlTextReader xmlr = new XmlTextReader(strr))
					{
						xmlr.XmlResolver = null;
						object obj = xmlSerializer.Deserialize(xmlr);
						xmlr.Close();
						strr.Close();
						return obj;
					}
				}
			}
			return FromXMLIgnorRoot(Xml,ObjType,xmlRootElem,defaultNS);
			
		}

		/// <summary>
		/// The root override copies the incoming name and namespace, so the root element is
		/// accepted whatever it is called. The result is cast to IEmfXML, which throws when ObjType
		/// does not implement it.
		/// </summary>
		private static IEmfXML FromXMLIgnorRoot(string Xml,System.Type ObjType,string inboundRoot,string inboundDefaultNS)
		{
			XmlRootAttribute xmlRootAttr = new XmlRootAttribute();
			xmlRootAttr.ElementName = inboundRoot;
			xmlRootAttr.Namespace = inboundDefaultNS;
			xmlRootAttr.IsNullable = false;
			XmlSerializer xmlSerializer = new XmlSerializer(ObjType,xmlRootAttr); 
			using (System.IO.StringReader strr = new System.IO.StringReader(Xml))
			{	
				using(XmlTextReader xmlr = new XmlTextReader(strr))
				{
					xmlr.XmlResolver = null;
					object obj = xmlSerializer.Deserialize(xmlr);
					xmlr.Close();
					strr.Close();
					IEmfXML root = (IEmfXML)obj;
					root._DeserializeFixParents(null);
					return root;
				}
			}
		}

		/// <summary>
		/// Peeks at the text, then always deserializes with the incoming root, whether or not it
		/// matches the type's declared name.
		/// </summary>
		public static IEmfXML FromXMLIgnorRoot(string Xml,System.Type ObjType)
		{
			string xmlRootElem;
			string defaultNS;
			
			PeekIntoXmlString(Xml,out xmlRootElem,out defaultNS);

			return FromXMLIgnorRoot(Xml,ObjType,xmlRootElem,defaultNS);
		}

		public static IEmfXML FromXMLManifest(System.Type ObjType,System.Reflection.Assembly xsdResourceAssembly,string configXMLResourceName)
		{
			// The leading dot makes a match end on a name boundary: "Config.xml" matches
			// "My.Assembly.Config.xml" but not "MyConfig.xml". The match ignores case, and the
			// first hit in the resource list wins.
			configXMLResourceName = "."+configXMLResourceName;
			string[] resources = xsdResourceAssembly.GetManifestResourceNames();
			Stream strr = null;
			for (int i = 0;i <= resources.Length-1;i++)
			{
				if (resources[i].ToLower().EndsWith(configXMLResourceName.ToLower()))
				{
					strr = xsdResourceAssembly.GetManifestResourceStream(resources[i]);
					break;
				}
			}
			if (strr==null)
			{
				// The message shows the name with the leading dot added above.
				throw new Exception(string.Format("Unable to locate config xml {0} from assembly {1}",
					configXMLResourceName,xsdResourceAssembly.FullName));
			}

			XmlSerializer xmlSerializer = new XmlSerializer(ObjType); 
			
			using (strr)
			{
				object obj = xmlSerializer.Deserialize(strr);
				strr.Close();
				IEmfXML root = (IEmfXML)obj;
				root._DeserializeFixParents(null);
				return root;
			}
		}

		/// <summary>
		/// Fills the supplied instance instead of creating a new one.
		/// </summary>
		public static void FromLegacyXml(string Xml,IEmfXML XmlObjInst)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(new StringReader(Xml));
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
			// With root checks on, the document element's qualified Name, including any prefix,
			// must equal RootElementName exactly.
			if (XmlObjInst._AltatecOpts.LegacyXML.performRootElementChecks)
			{
				if (! (XmlObjInst is IEmfXMLRootElement) )
					throw new XmlException("Root element does not implement IEmfXMLRootElement.");
				if (((IEmfXMLRootElement)(object)XmlObjInst).RootElementName != doc.DocumentElement.Name)
					throw new XmlException("Root element names do not match in schema and binding object - cannot continue.");
			}
			if (doc.DocumentElement != null)
				PopulateChildElements(doc.DocumentElement,XmlObjInst,doc.DocumentElement.Name);


		}

		/// <summary>
		/// Handles attributes first, then child nodes, and recurses into each matched child. level
		/// grows as a backslash path such as "Root\Child\Grand" but is only passed down here. A
		/// known attribute that is not a list is skipped.
		/// </summary>
		public static void PopulateChildElements(System.Xml.XmlNode DomNode,IEmfXML AltatecNode,string level)
		{
			IEmfXML tmp;
			if (DomNode.NodeType == XmlNodeType.Element)  
			{ 

				// deal with attributes first
				foreach(XmlNode attr in DomNode.Attributes)
				{ 
					IEmfXML elptr = AltatecNode.FindElement(attr.Name);
					if (elptr == null)
					{
						AltatecNode.SetChildValue(attr.Name,attr.Value);
					}
					else
					{
						if (elptr.IsList())
						{
							IEmfXML listEl = elptr._AddToList();
							if (listEl == null)
							{
								((EmfXmlBaseCollection)(object)elptr)._AddSimpleType(attr.Value);
							}
						}
					}

				}
				
				// then the elements
				foreach(XmlNode node in DomNode.ChildNodes)
				{ 
					// Text nodes are also visited, under the name "#text", and normally find no
					// match.
					tmp = AltatecNode.FindElement(node.Name);

					if (tmp == null)
					{ 
						// The SIMPLELIST mark is set below when a list's _AddToList returns null.
						// After that, each unmatched child adds its first child's value, or its
						// own value, as a simple item.
						if (AltatecNode._UserData["SIMPLELIST"] != null)
						{
							if (node.ChildNodes.Count > 0)
							{
								((EmfXmlBaseCollection)(object)AltatecNode)._AddSimpleType(node.ChildNodes[0].Value);
							}
							else if (node.Value != null)
							{
								((EmfXmlBaseCollection)(object)AltatecNode)._AddSimpleType(node.Value);
							}
							continue;
						}
						// console hack
						if (AltatecNode.GetParent() != null && AltatecNode.GetParent().IsList())
						{
							// When this node is an item of a list and does not declare the child,
							// the child goes to the parent's last item. If that item lacks
							// AUTOCREATE, which is set only on items just created below, a new
							// item is appended; the mark is then cleared. So the first stray child
							// reuses the fresh item, and a later one starts a new item.
							if ( (AltatecNode is EmfXmlBaseType) && ! ((EmfXmlBaseType)(object)AltatecNode)._DoesChildElementExists(node.Name) && node.NodeType != XmlNodeType.Text)
							{
								IEmfXML par = AltatecNode.GetParent();
								tmp = par._GetObjectByIndex(par._TotalInList()-1);
								if (tmp is EmfXmlBaseType)
								{
									if (((EmfXmlBaseType)(object)tmp)._UserData["AUTOCREATE"] == null)
										tmp = par._AddToList();
									((EmfXmlBaseType)(object)tmp)._UserData["AUTOCREATE"] = null;
								}
							}
						}	

						// Only when nothing else matched is the XSIHelper delegate asked to supply
						// a target, using the raw xsi:type value; the attribute name is compared
						// in lower case with the literal prefix "xsi".
						if (tmp == null && AltatecNode._AltatecOpts.LegacyXML.XSIHelper != null)
						{
							if (node.Attributes != null)
							{
								foreach(XmlNode attr in node.Attributes)
								{
									if (attr.Name.ToLower() == "xsi:type")
									{
										tmp = AltatecNode._AltatecOpts.LegacyXML.XSIHelper(AltatecNode,node.Name,attr.Value);
										break;
									}
								}
							}
						}
					}
					if (tmp != null)
					{   
						// For a list, each XML occurrence adds a new entry, which is populated
						// instead of the list itself.
						if (tmp.IsList())
						{
							IEmfXML listEl = tmp._AddToList();
							if (listEl != null)
							{
								tmp = listEl;
							
							
								if (tmp is EmfXmlBaseType)
									((EmfXmlBaseType)(object)tmp)._UserData["AUTOCREATE"] = 1;
							}
							else
							{
								tmp._UserData["SIMPLELIST"] = true;
							}
						}					
						if (tmp != null)
						{
							PopulateChildElements(node,tmp,level+"\\"+node.Name); // recursive
							// After the recursion, the first child's text goes to a "Mixed" child
							// if one exists, otherwise to "Value", so text content of complex
							// elements is kept.
							if (node.ChildNodes.Count> 0 && tmp is EmfXmlBaseType)
							{
								if (node.ChildNodes[0].Value != null)
								{
									if (((EmfXmlBaseType)(object)tmp)._DoesChildElementExists("Mixed"))
										tmp.SetChildValue("Mixed",node.ChildNodes[0].Value);
									else if (((EmfXmlBaseType)(object)tmp)._DoesChildElementExists("Value"))
										tmp.SetChildValue("Value",node.ChildNodes[0].Value);
								}							
							}
						}
					}
					else
					if (node.ChildNodes.Count > 0)
						AltatecNode.SetChildValue(node.Name,node.ChildNodes[0].Value);
				}

			}
		}

	}

}
