using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using System.Reflection;
using System.Text.RegularExpressions;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using System.Xml.Schema;

namespace Altatec.MessageFramework.Xml {
    /// <summary>
    /// Thrown whenever unexpected data is found within an XML
    /// file
    /// </summary>
	public class DetectedDataException:Exception {
        private readonly IEmfXML _source;
        private readonly string _subEntity;
        private readonly string _unexpectedValue;
        /// <summary>
        /// Initializes a new instance of the <see cref="DetectedDataException"/> class.
        /// Extra information within the xml file can cause the serializer to throw an exception,
        /// because of this it needs to be replaced by this exception
        /// </summary>
        /// <param name="source">The javelin node</param>
        /// <param name="subEntity">The extra information being stored</param>
        /// <param name="unexpectedValue">The error being thrown</param>
        public DetectedDataException(IEmfXML source, string subEntity, string unexpectedValue)
        {
            _source = source;
            _subEntity = subEntity;
            _unexpectedValue = unexpectedValue;
        }

        /// <summary>
        /// Gets the message that describes the current exception.
        /// </summary>
        /// <returns>The error message that explains the reason for the exception, or an empty string("").</returns>
        public override string Message
        {
            get
            {
                // Each optional part is appended in brackets only when present. The XPath part
                // walks the parent chain of the source node.
                string ret = "Unexpected data encountered.";
                if (!string.IsNullOrEmpty(_subEntity))
                {
                    ret += "[Within:\"" + _subEntity + "\"]";
                    ret = ret.Trim();
                }
                if (!string.IsNullOrEmpty(_unexpectedValue))
                {
                    ret += "[Unexpected Value:\"" + _unexpectedValue + "\"]";
                    ret = ret.Trim();
                }
                if (_source != null)
                {
                    ret += "[XPath:\"" + _source._ComputeXPathFromParent + "\"]";
                    ret = ret.Trim();
                }

                return ret;
            }
        }
	}

	/// <summary>
	/// Misc utilities
	/// </summary>
	public class EmfUtils {        
        /// <summary>
        /// Loads a file raw into a string
        /// </summary>
        /// <param name="FilePath">The file path</param>
        /// <returns>The strings</returns>
        public static string StringFromFile(string FilePath) {
            // Store the string returned in this variable, and default it to null

            string strReturned = null;            
            StreamReader sr = null;            

            try {
                // Load the file

                sr = new StreamReader(FilePath);
                
                // Store the file stream into a variable and return it
                // This will also ensure that any BOM headers are strpped out

                strReturned = sr.ReadToEnd();
            } finally {
                if (sr != null) {
                    sr.Close();
                }                
            }

            // Return

            return strReturned;
        }

        /// <summary>
        /// Outputs a string to a file
        /// </summary>
        /// <param name="FilePath">The file path</param>
        /// <param name="Str">The string</param>
        /// <returns>A boolean, true on success</returns>
        public static bool StringToFile(string FilePath, string Str) {
            bool success = false;
            StreamWriter sw = null;            

            try {
                // Open the file and write the contents as UTF-8

                sw = new StreamWriter(FilePath, false, Encoding.UTF8);                
                sw.Write(Str);

                success = true;
            } finally {
                if (sw != null) {
                    sw.Close();
                }                
            }

            return success;
        }
        /// <summary>
        /// Convert an EmfXml object to an xml string with extras stripped out
        /// </summary>
        /// <param name="xmlDoc">The xml document</param>
        /// <returns>The string</returns>
        public static String GetSmallXmlString(EmfXmlBaseType xmlDoc) {
            string value = String.Empty;
            if (xmlDoc != null) {
                // The version header is turned off in the object's options, which may be shared with
                // the rest of the tree, so its earlier value is put back once this serialization is done.
                bool header = xmlDoc._AltatecOpts.OutputOpts.XmlVersionHeader;
                xmlDoc._AltatecOpts.OutputOpts.XmlVersionHeader = false;
                try {
                    value = EmfXMLSerializer.ToXml(xmlDoc, xmlDoc.GetType());
                } finally {
                    xmlDoc._AltatecOpts.OutputOpts.XmlVersionHeader = header;
                }

                //Use a regex to remove the namespaces from the xml document and re-create the root node.

                XmlDocument altatecDoc = new XmlDocument();
                // A null resolver means the reparse fetches no external entities or DTDs.
                altatecDoc.XmlResolver = null;
                // Removes every xmlns and xmlns:prefix declaration, quoted with double quotes,
                // before reparsing. Prefixed element names that are still present would then fail
                // to load, because their prefixes are no longer declared.
                altatecDoc.LoadXml(Regex.Replace(value, "(xmlns:?[^=]*=[\"][^\"]*[\"])", "", RegexOptions.IgnoreCase | RegexOptions.Multiline));
                value = altatecDoc.OuterXml;
            }

            return value;
        }

        /// <summary>
        /// Attempt to extract the XmlRoot attribute
        /// </summary>
        /// <param name="type">The type</param>
        /// <returns>The root if found, otherwise null</returns>
        internal static XmlRootAttribute ExtractXmlRootAttribute(Type type) {
            object[] attributes = type.GetCustomAttributes(typeof(XmlRootAttribute), false);
            if (attributes.Length == 1) {
                return (XmlRootAttribute)attributes[0];
            }
            return null;
        }

        /// <summary>
        /// Attempt to extract the XmlType attribute
        /// </summary>
        /// <param name="type">The type</param>
        /// <returns>The type attribute if found, otherwise null</returns>
        internal static XmlTypeAttribute ExtractXmlTypeAttribute(Type type) {
            object[] attributes = type.GetCustomAttributes(typeof(XmlTypeAttribute), false);
            if (attributes.Length == 1) {
                return (XmlTypeAttribute)attributes[0];
            }
            return null;
        }
    }

    /// <summary>
    /// Options which determine output formatting, default namespaces and root element name
    /// </summary>
    [Serializable]
	public class altatecXmlOutputOpts {
        public string TargetNamespace = "";
        /// <summary>
        /// The namespaces
        /// </summary>
        [NonSerialized]
		public XmlSerializerNamespaces NameSpaces;
        /// <summary>
        /// Flags if output should be pretty printed
        /// </summary>
		public bool PrettyPrint;
        /// <summary>
        /// Flags if CR/LF should be preserved internally
        /// </summary>
        public bool PreserveNestedCRs;
        /// <summary>
        /// Flags if xml version header should be included or not.  Defaults to true.
        /// </summary>
        public bool XmlVersionHeader = true;
        /// <summary>
        /// If this is populated, then the root element name replaces the default which is determined by the xsd gen process
        /// </summary>
		public string AlternativeRootElement = "";
	}

    /// <summary>
    /// Filtering options
    /// </summary>
    [Serializable]
	public class altatecXmlFilterOpts {
        /// <summary>
        /// Delegate called on setting a value
        /// </summary>
		public AltatecXmlSetFilterDelegate SetFilter;
        /// <summary>
        /// Delegate called on getting a value
        /// </summary>
		public AltatecXmlGetFilterDelegate GetFilter;
	}

    /// <summary>
    /// Legacy xml options to maintain compatibility with previous message format
    /// </summary>
    [Serializable]
	public class altatecXMLLegacyOpts {
        /// <summary>
        /// Perform unserialization  root element checks or not
        /// </summary>
		public bool performRootElementChecks = true;
        /// <summary>
        /// XSI helper to intercept before serialization etc
        /// </summary>
		public AltatecLegacyXmlXSIHelper XSIHelper;
	}

    /// <summary>
    /// Container class holding the various options used during xml serialization
    /// </summary>
    [Serializable]
	public class EmfXmlOptions {
        /// <summary>
        /// Create elements with default values?
        /// </summary>
		[XmlIgnore()]
		public bool DefaultCreate = false;
        /// <summary>
        /// Create attributes with default values?
        /// </summary>
		[XmlIgnore()]
		public bool DefaultAttributes = false;

        /// <summary>
        /// <see cref="altatecXmlOutputOpts"/>
        /// </summary>
		[XmlIgnore()]
		public altatecXmlOutputOpts OutputOpts = new altatecXmlOutputOpts();

        /// <summary>
        /// <see cref="altatecXmlFilterOpts"/>
        /// </summary>
		[XmlIgnore()]
		public altatecXmlFilterOpts Filters = new altatecXmlFilterOpts();

        /// <summary>
        /// <see cref="altatecXMLLegacyOpts"/>
        /// </summary>
		[XmlIgnore()]
		public altatecXMLLegacyOpts LegacyXML = new altatecXMLLegacyOpts();
	}

    /// <summary>
    /// Common base information
    /// Note we define parent here so that we can easily switch out all of the
    /// parents of <see cref="altatecXmlCommonBase"/> and its derivatives
    /// </summary>
    [Serializable]
	internal class altatecXmlCommonBase {
        private const string NotYetSupportedParentIsList = "?List?[?]";
        private const string NotYetSuportChoice = "?Choice?";

        private bool prevCreateFlag;
        private bool prevAttributeFlag;
        
        /// <summary>
        /// The parent object
        /// </summary>
        [XmlIgnore()]
        public object prnt;

        /// <summary>
        /// Options - as fed to constructor
        /// </summary>
        [XmlIgnore()]
        public EmfXmlOptions _AltatecOpts;

        /// <summary>
        /// User data
        /// </summary>
        [XmlIgnore()]
        public Hashtable _UserData;

        /// <summary>
        /// This has to be called before any <see cref="EmfXMLSerializer"/> calls as its the only constructor for this class
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="owner">The object itself</param>
        public altatecXmlCommonBase(object parent,object owner) {
            // Parent decoder
            prnt = null;
            // Only an IEmfXML parent is kept as the parent link. Options are shared by reference
            // with a parent base type or collection, or taken from a directly passed
            // EmfXmlOptions, so changing them affects every node that shares them.
            if (parent != null) {
                if (parent is IEmfXML) {
                    prnt = parent;
                }

                if (parent is EmfXmlBaseType) {
                    _AltatecOpts = ((EmfXmlBaseType)parent)._AltatecOpts;
                }
                if (parent is EmfXmlBaseCollection) {
                    _AltatecOpts = ((EmfXmlBaseCollection)parent)._AltatecOpts;
                }
                if (parent is EmfXmlOptions) {
                    // Direct declaration - options passed to constructor from user
                    _AltatecOpts = (EmfXmlOptions)parent;
                }
            }

			// Options - if it ends up being null by now then we create our own!

			if (_AltatecOpts == null)
				_AltatecOpts = new EmfXmlOptions();

            // If this is a derivative of IEmfXMLRootElement, generate some default source information

            if (owner is IEmfXMLRootElement) {
                _AltatecOpts.OutputOpts.TargetNamespace = ((IEmfXMLRootElement)owner).TargetNamespace();
                _AltatecOpts.OutputOpts.NameSpaces = ((IEmfXMLRootElement)owner).GetNamespaces();
            }
        }

        /// <summary>
        /// Return a ref to the parent object
        /// </summary>
        /// <returns>A ref to the parent object</returns>
        public IEmfXML GetParent() {
            // NULL

            if (prnt == null)
                return null;

            // Any other non-null parent is cast to EmfXmlBaseCollection, so a parent of another
            // IEmfXML type makes this cast throw.
            if (prnt is EmfXmlBaseType) {
                return (EmfXmlBaseType)prnt;
            }

            return (EmfXmlBaseCollection)prnt;
        }

        /// <summary>
        /// Save any global EMF options (call before setting defaults)
        /// </summary>
        public void SaveEmfOptions() {            
            prevCreateFlag = _AltatecOpts.DefaultCreate;
            prevAttributeFlag = _AltatecOpts.DefaultAttributes;
        }

        /// <summary>
        /// Restore any global EMF options
        /// </summary>
        public void RestoreEmfOptions() {            
            _AltatecOpts.DefaultCreate = prevCreateFlag;
            _AltatecOpts.DefaultAttributes = prevAttributeFlag;
        }

        /// <summary>
        /// Detect and return the element name of the current node from its parent
        /// </summary>
        /// <param name="item">The item from which to extract elem names</param>
        /// <returns>The element name as derived from its parent member, or the type name if no parent is present</returns>
        public String ElementName(IEmfXML item) {
            // Scan through the properties of the parent - note we save/restore any EMF options, as we need to disable option creation for this to work

            IEmfXML parent = item.GetParent();

            // Get parent and current element name based upon parent child types

            if (parent != null) {
                // Options are saved before the getters run and restored in finally, because
                // reading a property can apply default creation through shared options. Restore
                // only resets DefaultCreate and DefaultAttributes to their values at save time.
                parent._SaveEMFOptions();
                try {
                    Type type = parent.GetType();
                    foreach (PropertyInfo pi in type.GetProperties()) {
                        // Requires an exact type match and reference identity, so a child held
                        // through a property of a base or interface type is not found and gets one
                        // of the placeholder names below.
                        if (pi.CanRead && pi.CanWrite && pi.PropertyType == item.GetType()) {
                            Object val = pi.GetValue(parent, null);
                            if (object.ReferenceEquals(item, val)) {
                                return pi.Name;
                            }
                        }
                    }
                } finally {
                    parent._RestoreEMFOptions();
                }

                // A child of a list, or of a choice property that matched no typed property, has
                // no property name of its own, so a bracketed placeholder with its xml type name
                // is returned instead.
                if (parent.IsList()) {
                    return "[" + NotYetSupportedParentIsList + "(" + item._XmlTypeName + ")]";
                }
                return "[" + NotYetSuportChoice + "(" + item._XmlTypeName + ")]";
            }

            //  No parent to describe it with, so just return the type            

            return XmlTypeName(item,true);            
        }

        /// <summary>
        /// Compute xpath information from parent tracing back up to the xml root element
        /// </summary>
        /// <param name="item">The item to start from</param>
        /// <returns>The xpath string</returns>
        public string ComputeXPathFromParent(IEmfXML item) {
            // Recursively traverse upwards from the parent            

            List<string> output = new List<string>();
            IEmfXML curItem = item;

            // Walks up until GetParent returns null, so the root element comes first after the
            // reverse. A cycle in the parent chain would never end.
            while (curItem != null) {
                output.Add(curItem._ElementName);
                curItem = curItem.GetParent();
            }

            // We built the list bottom up, so we need to reverse it

            output.Reverse();            
            return String.Join("/", output.ToArray()).Trim();
        }

        /// <summary>
        /// Return the xml type name associated for this object.
        /// 
        /// Note that we first start off assuming that xmlRootElement specifications, then they will map to XmlType.
        /// 
        /// There are edge cases below in some messages where the roundtrip of xml type->root element and back doesn't completely work.
        /// </summary>
        /// <param name="item">The item to start from</param>
        /// <param name="tryToExtractRootElementName"></param>
        /// <returns>The type name</returns>
        public String XmlTypeName(IEmfXML item, bool tryToExtractRootElementName) {
            // Different frameworks use different attributes to describe the names of xml elements.  Bit of a mess.

            if (tryToExtractRootElementName) {
                // For root elements the root element name takes precedence over XmlRoot, and both
                // take precedence over XmlType. If none gives a name, the CLR type name is used.
                IEmfXMLRootElement xmlRootElem = item as IEmfXMLRootElement;
                if (xmlRootElem != null) {
                    return xmlRootElem.RootElementName;
                }
                XmlRootAttribute xmlRootAttr = EmfUtils.ExtractXmlRootAttribute(item.GetType());
                if (xmlRootAttr != null && !String.IsNullOrEmpty(xmlRootAttr.ElementName)) {
                    return xmlRootAttr.ElementName;
                }
            }

            // Non root element (we never really seem to save out xml types as version all as their parents handle it)

            XmlTypeAttribute xmlType = EmfUtils.ExtractXmlTypeAttribute(item.GetType());
            if (xmlType != null && !String.IsNullOrEmpty(xmlType.TypeName)) {
                return xmlType.TypeName;
            }

            // Type

            return item.GetType().Name;
        }
    }

	/// <summary>
	/// The main base class for all "standard" derivatives of XSD xml files
	/// </summary>
    [Serializable]
	public class EmfXmlBaseType:IEmfXML {
		private altatecXmlCommonBase ebase;

		/// <summary>
		/// Constructor, requires the parent object or a <see cref="EmfXmlOptions"/> paramater so that options can be tracked
		/// </summary>
		/// <param name="parent">The object which created this object or an <see cref="EmfXmlOptions"/> paramater</param>
		public EmfXmlBaseType(Object parent) {
			ebase = new altatecXmlCommonBase(parent,this);
		}

		#region IEmfXML Members

		/// <summary>
		/// Return a ref to the parent object
		/// </summary>
		/// <returns>A ref to the parent object</returns>
		public IEmfXML GetParent() {
			return ebase.GetParent();
		}

		/// <summary>
		/// Flags this as a list or not
		/// </summary>
		/// <returns>True if its a list, otherwise false</returns>
		public bool IsList() {
			return false;
		}

		/// <summary>
		/// Returns the object as an unknown object
		/// </summary>
		/// <returns>The current object as type object, ready to be cast</returns>
		public Object EmfXmlBaseTypeObject() {
			return this;
		}

		/// <summary>
		/// Finds an element by name
		/// </summary>
		/// <param name="name">The name to search for</param>
		/// <returns>The IEmfXML object if found, otherwise null</returns>
		public IEmfXML FindElement(string name) {
			for (int x = 0; x < this.GetType().GetProperties().Length; x++) {
				PropertyInfo propInfo = this.GetType().GetProperties()[x];
				if (propInfo.Name == name) {
					Object objVal = propInfo.GetValue(this, null);
					if (objVal is IEmfXML) {
						return (IEmfXML)objVal;
					} // otherwise break
					// A property whose name matches but whose value is not IEmfXML (a simple value
					// or null) ends the property scan, and the lookup falls through to the mangled
					// and choice checks.
					break;
				}
			}

            // Object has the ability to name "mangle" elements - so try to match against them now.

            if (this is IEmfXMLNameManglerHandler && _UserData["RECURSE"] == null) {
                string mangled = ((IEmfXMLNameManglerHandler)this)._NameMangled(name);
                if (mangled != null) {
                    _UserData["RECURSE"] = 1;
                    IEmfXML ret = this.FindElement(mangled);
                    _UserData["RECURSE"] = null;

                    if (ret != null) {
                        return ret;
                    }
                }
            }

			// Ok, not matched as a property, however it may be within an [XmlChoiceIdentifier] property instead

			if (this is IEmfXMLChoiceCheck) {
				Object objCheckVal = ((IEmfXMLChoiceCheck)this)._ComplexChild(name);
				if (objCheckVal != null) {
					if (objCheckVal is IEmfXML) {
						return (IEmfXML)objCheckVal;
					}
				} 	
			}


			// If we get here then its not matched
			return null;
		}

		/// <summary>
		/// Sets a child element value by name
		/// </summary>
		/// <param name="childElemName">The element name</param>
		/// <param name="value">The value to set</param>
		/// <returns>Boolean, true on success</returns>
		public bool SetChildValue(string childElemName, string value) {
			bool settable = false;
			for (int x=0;x<this.GetType().GetProperties().Length;x++) {
				PropertyInfo propInfo = this.GetType().GetProperties()[x];
				if (propInfo.Name == childElemName) {
					Object castValue = EmfXmlBaseType.Parse(value,propInfo.PropertyType);
					// A null parse result (an unsupported property type or a bad Guid) leaves the
					// property unchanged, yet still counts as settable, so the method returns
					// true.
					if (castValue != null) {
						propInfo.SetValue(this,castValue,null);
					}
					settable = true;
					break;
				}
			}

            // Object has the ability to name "mangle" elements - so try to match against them now.

            if (!settable && this is IEmfXMLNameManglerHandler && _UserData["RECURSE"] == null) {
                string mangled = ((IEmfXMLNameManglerHandler)this)._NameMangled(childElemName);
                if (mangled != null) {
                    _UserData["RECURSE"] = 1;
                    settable = SetChildValue(mangled, value);
                    _UserData["RECURSE"] = null;
                }
            }

			// Ok, not matched as a property, however it may be within an [XmlChoiceIdentifier] property instead

			if (!settable && this is IEmfXMLChoiceCheck) {
				((IEmfXMLChoiceCheck)this)._SetSimpleChild(childElemName,value);
			}

			return settable;
		}

		/// <summary>
		/// Sets a child element value by name for a complex type
		/// </summary>
		/// <param name="childElemName">The element name</param>
		/// <param name="child">The value to set - as a complex type</param>
		/// <returns>Boolean, true on success</returns>
		public bool SetChildValueComplex(string childElemName, IEmfXML child) {
			bool settable = false;
			for (int x=0;x<this.GetType().GetProperties().Length;x++) {
				PropertyInfo propInfo = this.GetType().GetProperties()[x];
				if (propInfo.Name == childElemName) {
					propInfo.SetValue(this,child,null);
					settable = true;
					break;
				}
			}
			return settable;
		}

		/// <summary>
		/// Get an IEmfXml object via a path
		/// </summary>
		/// <param name="pathExpression">The path ie. /Elem1/Elem2/Elem3</param>
		/// <returns>The final IEmfXML, otherwise NULL</returns>
		public IEmfXML GetXPath(string pathExpression) {
			// Split
			String[] paths = pathExpression.Split(new char[]{'/'});

			// Splitting "/Elem1/Elem2" gives an empty first segment, and FindElement("") matches
			// no property, so a path with a leading slash resolves to null unless a mangler or
			// choice handler maps the empty name.
			string currentPath = paths[0];
			int ele=0;
			IEmfXML curRef = this;
			IEmfXML retVal = null;

			// Loop with found path elements
			for (int x=0;x<paths.Length;x++) {				
				// Stops at the first segment that did not resolve and returns null, since curRef
				// is what gets returned.
				if (curRef == null) {
					break;
				}

				currentPath = paths[x];
				ele = 0;

				// Element without a list
				if (currentPath.IndexOf("[") == -1) {
					retVal = curRef.FindElement(currentPath);
				}

				// With a list
				if (currentPath.IndexOf("[") != -1) {
					// For a segment such as "Items[2]" this reads the digits between the brackets,
					// giving 2, and then adds one so ele becomes a 1 based count of 3. A segment
					// without a closing bracket or with non-numeric text inside makes Int32.Parse
					// or Substring throw.
					ele = Int32.Parse(currentPath.Substring(currentPath.IndexOf("[")+1, (currentPath.IndexOf("]") - (currentPath.IndexOf("[")+1))));
                    ele++;
                    currentPath = currentPath.Substring(0,currentPath.IndexOf("["));
                    
                    retVal = curRef.FindElement(currentPath);
                    if (retVal != null && retVal.IsList()) {
                        EmfXmlBaseCollection col = (EmfXmlBaseCollection)retVal.EmfXmlBaseTypeObject();
                        // If the list is shorter than the wanted count it is padded through
                        // IEmfComplexList up to exactly ele items, so for Count 1 and ele 3 it adds
                        // two. Lists without IEmfComplexList are not padded at all, and the later
                        // index lookup can then throw.
                        if (col.Count < ele) {
                            for (int loop = col.Count; loop < ele; loop++) {
                                // Check the interface as one may not be implemented on this type
                                if (col is IEmfComplexList) {
                                    ((IEmfComplexList)col).AddToComplexList();
                                }
                            }
                        }
                        // Goes back to a 0 based index, so "Items[2]" returns the third item.
                        retVal = col._GetObjectByIndex(ele - 1);
                    }
				} 
				curRef = retVal;
			}

			return curRef;
		}

		/// <summary>
		/// Assigns parents to all elements
		/// </summary>
		/// <param name="parentObj">The parent</param>
		public virtual void _DeserializeFixParents(IEmfXML parentObj) {
			// Also replaces this node's options with the parent's options object, so after
			// deserialization the whole tree uses the parent's options.
			ebase.prnt = parentObj;
			if (parentObj != null) {
				this._AltatecOpts = parentObj._AltatecOpts;
			}
		}

		/// <summary>
		/// Clears all serialization attributes within the object.  Used if we are setting programatically and need to clear default allotments
		/// </summary>
		public virtual void ClearAttributes() {
			// Base Types have no attributes to clear, base collections clear all objects to check attributes
		}

		/// <summary>
		/// Initializes booleans to indicate values are now set in attributes. Both of the constructors should call this to set all booleans to false to indicate because AFTER they reassign any values to EMF properties we need to re-store that internally.
		/// </summary>
		public virtual void InitAttrs() {
			// InitAttrs no attributes to clear, base collections will initialize all objects
		}

		#endregion

		#region IEmfXML Impl

		#region Options
		/// <summary>
		/// Options object, default to NULL
		/// </summary>
		[XmlIgnore()]
		public EmfXmlOptions _AltatecOpts {
			get { return ebase._AltatecOpts; }
			set { ebase._AltatecOpts = value; }
		}

		/// <summary>
		/// User data
		/// </summary>
		[XmlIgnore()]
		public Hashtable _UserData {
			get {
				if (ebase._UserData == null) {
					ebase._UserData = new Hashtable();
				}
				return ebase._UserData;
			}
		}
		#endregion

		#region Serialize/XmlUtil
		/// <summary>
		/// Create a new object and add it to the list  - if supported (complex type lists)
		/// </summary>
		/// <returns>Reference if supported, otherwise null</returns>
		public IEmfXML _AddToList() {
			return null;
		}

		/// <summary>
		/// Get the total items in the list - if supported (complex type lists)
		/// </summary>
		/// <returns>Count if supported, otherwise -1</returns>
		public int _TotalInList() {
			return -1;
		}

		/// <summary>
		/// Get an item by its 0 based index
		/// </summary>
		/// <param name="idx">The base index</param>
		/// <returns>The value if the item exists, otherwise null</returns>
		public IEmfXML _GetObjectByIndex(int idx) {
			return null;
		}

		/// <summary>
		/// Save any global EMF options (call before setting defaults)
		/// </summary>
		public void _SaveEMFOptions() {
			ebase.SaveEmfOptions();
		}

		/// <summary>
		/// Restore any global EMF options
		/// </summary>
		public void _RestoreEMFOptions() {
			ebase.RestoreEmfOptions();
		}

		/// <summary>
		/// Check if the current object implements one of its lazy children by checking if the child exists before attempting serialization
		/// </summary>
		/// <returns></returns>
		public bool _IsDefined() {
			return true;
		}
		#endregion

		#region Info
        /// <summary>
        /// Return element name from the parent
        /// </summary>
        public string _ElementName {
            get { return ebase.ElementName(this); }
        }

        /// <summary>
        /// Return xpath information
        /// </summary>
        public string _ComputeXPathFromParent {
            get { return ebase.ComputeXPathFromParent(this); }
        }
        /// <summary>
        /// Return xml type name
        /// </summary>
		public string _XmlTypeName {
            get { return ebase.XmlTypeName(this, false); }
		}

		#endregion

		/// <summary>
		/// Checks to see if a child element exists within this element
		/// </summary>
		/// <param name="name">To check for</param>
		/// <returns>Boolean, true if it exists</returns>
		public bool _DoesChildElementExists(string name) {
			bool found = false;
			for (int x=0;x<this.GetType().GetProperties().Length;x++) {
				PropertyInfo propInfo = this.GetType().GetProperties()[x];
				if (propInfo.Name == name) {
					found = true;
					break;
				}
			}

            // Object has the ability to name "mangle" elements - so try to match against them now.

            if (!found && this is IEmfXMLNameManglerHandler && _UserData["RECURSE"] == null) {
                string mangled = ((IEmfXMLNameManglerHandler)this)._NameMangled(name);
                if (mangled != null) {
                    _UserData["RECURSE"] = 1;
                    found = this._DoesChildElementExists(mangled);
                    _UserData["RECURSE"] = null;
                }
            }

			// Ok, not matched as a property, however it may be within an [XmlChoiceIdentifier] property instead

			if (!found && this is IEmfXMLChoiceCheck) {
				found = ((IEmfXMLChoiceCheck)this)._ChoiceDoesElementExists(name);
			}

			return found;
		}
		#endregion

		/// <summary>
		/// Returns an object which should be assignable to an enum or another object - basically its a mixed type
		/// </summary>
		/// <param name="value">The value as a string</param>
		/// <param name="type">The type wanted back</param>
		/// <returns>The object if the type argument could be fufilled, otherwise null</returns>
		public static object Parse(string value,Type type) {
			// ENUM - XML properties like these will inherit from EmfXml - ie Rfc2445.TAD.. etc
			if (type.IsEnum) {
				return EmfEnum.Parse(type,value);
			}

			// String
			if (type.Equals(typeof(String))) {
				return value;
			}

			// Bool
			if (type.Equals(typeof(Boolean))) {
				return Boolean.Parse(value);
			}

			// Int
			if (type.Equals(typeof(Int32))) {
				return Int32.Parse(value);
			}

			// Short
			if (type.Equals(typeof(Int16))) {
				return Int16.Parse(value);
			}

			// Int
			if (type.Equals(typeof(Int32))) {
				return Int32.Parse(value);
			}

			// Long
			if (type.Equals(typeof(Int64))) {
				return Int64.Parse(value);
			}

			// Double
			if (type.Equals(typeof(Double))) {
				return Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
			}

			// Byte
			if (type.Equals(typeof(Byte))) {
				return Byte.Parse(value);
			}

			// SByte
			if (type.Equals(typeof(SByte))) {
				return SByte.Parse(value);
			}

			// Char
			if (type.Equals(typeof(Char))) {
				return Char.Parse(value);
			}

			// Datetime
			if (type.Equals(typeof(DateTime))) {
				return DateTime.Parse(value);
			}

			// Decimal
			if (type.Equals(typeof(Decimal))) {
				return Decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
			}

			// Guid
			if (type.Equals(typeof(Guid))) {
				// A Guid that cannot be parsed is swallowed and falls through to return null
				// instead of throwing, unlike the other types. Other parse failures raise
				// FormatException or OverflowException, and a null value throws for most types.
				try {
					Guid guidVal = new Guid(value);
					return guidVal;
				}catch {}
			}

			// Unsigned Types
			if (type.Equals(typeof(UInt16))) {
				return UInt16.Parse(value);
			}

			if (type.Equals(typeof(UInt32))) {
				return UInt32.Parse(value);
			}

			if (type.Equals(typeof(UInt64))) {
				return UInt64.Parse(value);
			}

			// Single
			if (type.Equals(typeof(Single))) {
				return Single.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
			}

			// Types not listed here, including nullable wrappers, give null.
			return null;
		}

        /// <summary>
        /// Called from inside generated code to apply a User specified set filter on value
        /// </summary>
        /// <param name="setvalue">The item to be set</param>
        /// <param name="childName">The reference</param>
        /// <returns>The object back to set, but may throw an exception if the filter has decided that its illegal to set</returns>
        protected object SetFilter(object setvalue,string childName) {
            // The filter can replace the value through ref, or clear setFlag to veto it, and a
            // veto makes this return null. The string form is computed before the call, so it
            // reflects the original value.
            bool setFlag = true;

            if (_AltatecOpts.Filters.SetFilter != null) {

                string sVal = null;
                if(setvalue != null) {
                    sVal = setvalue.ToString();
                }
                _AltatecOpts.Filters.SetFilter(this,childName,ref setvalue,ref setFlag,sVal);
            }

            if (setFlag) {
                return setvalue;
            }
                             
            return null;
        }
	}
	

	/// <summary>
	/// Base type for all collections in EMF
	/// </summary>
    [Serializable]
	public class EmfXmlBaseCollection:CollectionBase,IEmfXML {
		private altatecXmlCommonBase ebase;

        /// <summary>
        /// Handle adding to list and applying any appropriate filters
        /// </summary>
        /// <param name="value"></param>
        /// <returns>Returns the 0 based index</returns>
        protected int AddToListAndApplyFilters(object value) {
            // Parents are fixed before the add, so the child already points at this collection and
            // uses its options when it enters the list.
            if(value is IEmfXML) {
                ((IEmfXML)value)._DeserializeFixParents(this);
            }
            return base.List.Add(value);
        }

		/// <summary>
		/// Called from EmfXmlArray(Name) - to set the parent objet and store options
		/// </summary>
		/// <param name="parent">Parent</param>
		public EmfXmlBaseCollection(Object parent) {
			ebase = new altatecXmlCommonBase(parent,this);
		}

		#region IEmfXML Members

		/// <summary>
		/// Return a ref to the parent object
		/// </summary>
		/// <returns>A ref to the parent object</returns>
		public IEmfXML GetParent() {
			return ebase.GetParent();
		}
	
		/// <summary>
		/// Flags this as a list or not
		/// </summary>
		/// <returns>True if its a list, otherwise false</returns>
		public bool IsList() {
			return true;
		}

		/// <summary>
		/// Returns the object as an unknown object
		/// </summary>
		/// <returns>The current object as type object, ready to be cast</returns>
		public Object EmfXmlBaseTypeObject() {
			return this;
		}

        /// <summary>
        /// Finds an element by name
        /// </summary>
        /// <param name="name">The name to search for</param>
        /// <returns>The IEmfXML object if found, otherwise null</returns>
        public IEmfXML FindElement(string name) {
            return null;
        }

        /// <summary>
        /// Sets a child element value by name
        /// </summary>
        /// <param name="childElemName">The element name</param>
        /// <param name="value">The value to set</param>
        /// <returns>Boolean, true on success</returns>
        public bool SetChildValue(string childElemName, string value) {
            return false;
        }

        /// <summary>
        /// Sets a child element value by name for a complex type
        /// </summary>
        /// <param name="childElemName">The element name</param>
        /// <param name="child">The value to set - as a complex type</param>
        /// <returns>Boolean, true on success</returns>
        public bool SetChildValueComplex(string childElemName, IEmfXML child) {
            return false;
        }

        /// <summary>
        /// Get an IEmfXml object via a path
        /// </summary>
        /// <param name="pathExpression">The path ie. /Elem1/Elem2/Elem3</param>
        /// <returns>The final IEmfXML, otherwise NULL</returns>
        public IEmfXML GetXPath(string pathExpression) {
            // Not supported within collections
            return null;
        }

		/// <summary>
		/// Assigns parents to all elements
		/// </summary>
		/// <param name="parentObj">The parent</param>
		public virtual void _DeserializeFixParents(IEmfXML parentObj) {
			ebase.prnt = parentObj;
			if (parentObj != null) {
				this._AltatecOpts = parentObj._AltatecOpts;
			}
			// Recurses into every IEmfXML element so that parents and options are set through the
			// whole subtree.
			foreach(object ele in base.List) {
				if (ele is IEmfXML) {
					((IEmfXML)ele)._DeserializeFixParents(this);
				}
			}
		}

		/// <summary>
		/// Clears all serialization attributes within the object.  Used if we are setting programatically and need to clear default allotments
		/// </summary>
		public virtual void ClearAttributes() {
			// Loop through each item calling recursively
			foreach(object ele in base.List) {
				if (ele is IEmfXML) {
					((IEmfXML)ele).ClearAttributes();
				}
			}
		}

		/// <summary>
		/// Initializes booleans to indicate values are now set in attributes. Both of the constructors should call this to set all booleans to false to indicate because AFTER they reassign any values to EMF properties we need to re-store that internally.
		/// </summary>
		public virtual void InitAttrs() {
			// Loop through each item calling recursively
			foreach(object ele in base.List) {
				// Calls ClearAttributes on each element, not InitAttrs.
				if (ele is IEmfXML) {
					((IEmfXML)ele).ClearAttributes();
				}
			}
		}

		#endregion

		#region IEmfXML Impl

		#region Options
		/// <summary>
		/// Options object, default to NULL
		/// </summary>
		[XmlIgnore()]
		public EmfXmlOptions _AltatecOpts {
			get { return ebase._AltatecOpts; }
			set { ebase._AltatecOpts = value; }
		}

		/// <summary>
		/// User data
		/// </summary>
		[XmlIgnore()]
		public Hashtable _UserData {
			get {
				if (ebase._UserData == null) {
					ebase._UserData = new Hashtable();
				}
				return ebase._UserData;
			}
		}
		#endregion

		#region Serialize/XmlUtil
		/// <summary>
		/// Create a new object and add it to the list  - if supported (complex type lists)
		/// </summary>
		/// <returns>Reference if supported, otherwise null</returns>
		public IEmfXML _AddToList() {
			if (this is IEmfComplexList) {
				return ((IEmfComplexList)this).AddToComplexList();
			}
			return null;
		}

		/// <summary>
		/// Get the total items in the list - if supported (complex type lists)
		/// </summary>
		/// <returns>Count if supported, otherwise -1</returns>
		public int _TotalInList() {
			return base.Count;
		}

		/// <summary>
		/// Get an item by its 0 based index
		/// </summary>
		/// <param name="idx">The base index</param>
		/// <returns>The value if the item exists, otherwise null</returns>
		public IEmfXML _GetObjectByIndex(int idx) {
			// Throws for an index outside the list, and throws an invalid cast for elements that
			// are not IEmfXML, for example simple values added through _AddSimpleType.
			return (IEmfXML)base.List[idx];
		}

		/// <summary>
		/// Save any global EMF options (call before setting defaults)
		/// </summary>
		public void _SaveEMFOptions() {
			ebase.SaveEmfOptions();
		}

		/// <summary>
		/// Restore any global EMF options
		/// </summary>
		public void _RestoreEMFOptions() {
			ebase.RestoreEmfOptions();
		}

		/// <summary>
		/// Check if the current object implements one of its lazy children by checking if the child exists before attempting serialization
		/// </summary>
		/// <returns></returns>
		public bool _IsDefined() {
            if(_TotalInList() > 0) {
                return true;
            }
			return false;
		}
		#endregion

		#region Info
        /// <summary>
        /// Return element name from the parent
        /// </summary>
        public string _ElementName {
            get { return ebase.ElementName(this); }
        }

        /// <summary>
        /// Return xpath information
        /// </summary>
        public string _ComputeXPathFromParent {
            get { return ebase.ComputeXPathFromParent(this); }
        }
        /// <summary>
        /// Return xml type name
        /// </summary>
        public string _XmlTypeName {
            get { return ebase.XmlTypeName(this, false); }
        }
		#endregion
		#endregion

		#region Array Types
		/// <summary>
		/// Return the array type which this class represents - ie. for list of strings will be string[] and so forth
		/// </summary>
		/// <returns>The type information</returns>
		public virtual Type _GetArrayType() {
			return null;
		}

		/// <summary>
		/// Add a string/simple type to the array
		/// </summary>
		/// <param name="value">The value</param>
		public void _AddSimpleType(String value) {
			// If _GetArrayType returns null, the base value, then Parse dereferences the null
			// type, so derived simple lists must override it.
			base.List.Add(EmfXmlBaseType.Parse(value,this._GetArrayType()));
		}
		#endregion

		/// <summary>
		/// Sorts the list using the IComparer interface - note the base class will NOT call _DeserializeFixParents again
		/// </summary>
		/// <param name="comp">The comparer implementation</param>
		public void Sort(IComparer comp) {
			// Sorts InnerList directly, bypassing the CollectionBase hooks, and the parent links
			// are left unchanged.
			InnerList.Sort(comp);
		}

		/// <summary>
		/// Find and get the index
		/// </summary>
		/// <param name="obj">The object to find</param>
		/// <returns>Zero based index, otherwise -1 if not found</returns>
		public int _GetIndexByObject(object obj) {
			for(int i = 0;i <= List.Count - 1;i++)
				if (List[i] == obj) {
					return i;
				}
			return -1;
		}

		/// <summary>
		/// Remove an object by searching for it and calling RemoveAt
		/// </summary>
		/// <param name="obj">The object to find</param>
		/// <returns>True if obj is found and hence removed, otherwise false</returns>
		public bool RemoveObj(object obj) {
			int index = this._GetIndexByObject(obj);
			if (index != -1) {
				this.RemoveAt(index);
				return true;
			} else {
				return false;
			}
		}
	}

    /// <summary>
    /// Class to load schema from an embedded assembly resource
    /// </summary>
    public class EmfXmlValidation
    {
        private ArrayList errorList = new ArrayList();
		private XmlReader reader;

		/// <summary>
		/// Performs xsd validation on a string based xml message
		/// </summary>
		/// <param name="xml">Xml message</param>
		/// <param name="prnt">The parent xml object, must implement IEmfXMLRootElement</param>
		/// <param name="xsdResourceAssembly">The assembly within which the schema will be embedded</param>
		/// <param name="failureReason">Failure reason - if any errors occured (and validation failed)</param>
		/// <returns>True on success</returns>
		public bool Validate(string xml,IEmfXMLRootElement prnt,System.Reflection.Assembly xsdResourceAssembly,out string failureReason) {
			return this.Validate(xml,prnt._xmlRootXSD,xsdResourceAssembly,out failureReason);
		}   

		/// <summary>
		/// Performs xsd validation on a string based xml message
		/// </summary>
		/// <param name="xml">Xml message</param>
		/// <param name="xsdName">Root xsd filename</param>
		/// <param name="type">Type to check namespace of.  Note that this does not change the xsd used for actual validation</param>
		/// <param name="failureReason">Failure reason - if any errors occured (and validation failed)</param>
		/// <returns>True on success</returns>
		public bool Validate(string xml,string xsdName,System.Type type,out string failureReason) {
			string xml_element;
			string xml_namespace;
			// The root element name and namespace are read before any schema work, so a string
			// that is not XML fails here with a short extract of up to its first 10 characters.
			try {
				EmfXMLSerializer.PeekIntoXmlString(xml,out xml_element,out xml_namespace);
			} catch (Exception e) {
				string start = String.IsNullOrEmpty(xml) ? "" : xml.Substring(0, Math.Min(10, xml.Length));
				failureReason = String.Format("Unable to extract root element/namespace ({0}) : Start of string ({1})",e.Message,start);
				return false;
			}

			string type_namespace = "";
			string type_element = "";

			XmlRootAttribute xmlAttr = EmfUtils.ExtractXmlRootAttribute(type);
			if (xmlAttr != null) {
				type_element = xmlAttr.ElementName;
				type_namespace = xmlAttr.Namespace;
			}

			// With no XmlRoot element name the CLR type name is expected, and a root without a
			// namespace must then have an empty namespace in the xml.
			if (String.IsNullOrEmpty(type_element)) {
				type_element = type.Name;
			}

			if (xml_element != type_element ||
				xml_namespace != type_namespace ||
				xml_element == "") {
				failureReason = String.Format("Extracted namespace/element {0}/{1}, doesn't match expected {2}/{3}",xml_namespace,xml_element,type_namespace,type_element);
				return false;
			}

			return Validate(xml,xsdName,type.Assembly,out failureReason);
		}
		
		/// <summary>
        /// Load and validate the xml doc - <code>xsdResourceAssembly</code> web assembly from which the xsds will be loaded
        /// </summary>
        /// <param name="xml">Xml message</param>
        /// <param name="xsdName">Root xsd filename</param>
        /// <param name="failureReason">Failure reason - if any errors occured (and validation failed)</param>
        /// <param name="xsdResourceAssembly">The assembly within which the schema will be embedded</param>
        /// <returns>True on success</returns>
        public bool Validate(string xml, string xsdName, System.Reflection.Assembly xsdResourceAssembly, out string failureReason)
        {
            EmfURLResolver eur = new EmfURLResolver(xsdResourceAssembly);

            // Validate the xsd
            if (eur.GetXSDID(xsdName) == -1)
            {
                throw new Exception("Root schema " + xsdName + " could not found as resource within assembly " + xsdResourceAssembly.FullName + " - cannot validate!");
            }

            try
            {
                // errorList is an instance field, so one instance must not validate on two threads
                // at once.
                failureReason = "";
                errorList.Clear();
                XmlSchemaSet xss = new XmlSchemaSet();
                // Imports and includes are resolved through the resolver, which ignores the URI
                // path and takes only the file name from the assembly resources.
                xss.XmlResolver = eur;                
                using (Stream xsdStream = eur.GetResourceSchema(xsdName)) { xss.Add(System.Xml.Schema.XmlSchema.Read(xsdStream, null)); }

                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;
                settings.ValidationEventHandler += new ValidationEventHandler(MyValidationCallBack);
                settings.Schemas.Add(xss);

                using (reader = XmlReader.Create(new System.IO.StringReader(xml), settings))
                {
                    // Reading stops once more than three errors have been collected, so at most
                    // four errors, plus any raised by the last read, are reported.
                    while (reader.Read() && errorList.Count <= 3) { }   // Read the entire xml document
                }

                //Did the xsd throw any errors up?
                if (errorList.Count == 0) {
                    return true;
                }
                else {
                    for (int x = 0; x <= errorList.Count - 1; x++)
                        failureReason += errorList[x] + Environment.NewLine;
                    failureReason = failureReason.Trim();
                    return false;
                }
            }
            catch (Exception e) {
                failureReason = String.Format("Unexpected error! {0}",e.Message);
                return false;
            }
        }

        private void MyValidationCallBack(object sender, ValidationEventArgs e)
        {   //Hook into errors thrown during validation
            // Reads the reader's current node name, so this is only meaningful while the reader
            // field is active inside Validate.
            string emsg = "Error in element " + reader.Name + " [ " + e.Message + " ]";
            errorList.Add(emsg);
        }
    }

	/// <summary>
	/// Allow xml validator to resolve an import
	/// </summary>
	public class EmfURLResolver:XmlUrlResolver {
        /// <summary>
        /// The assembly
        /// </summary>
		private Assembly xsdAssemblyResource;
		private string[] assemblyResourceNames;

		/// <summary>
		/// Constructor takes the assembly containing the xsd resources
		/// </summary>
		/// <param name="ResourceAssembly">The assembly ref</param>
		public EmfURLResolver(Assembly ResourceAssembly) {
			xsdAssemblyResource = ResourceAssembly;
			assemblyResourceNames = xsdAssemblyResource.GetManifestResourceNames();
		}

		/// <summary>
		/// Get an xsd as a stream
		/// </summary>
		/// <param name="xsdName">The name of the file</param>
		/// <returns>The stream</returns>
		public Stream GetResourceSchema(string xsdName) {
			int index = this.GetXSDID(xsdName);
			if (index != -1)
				return xsdAssemblyResource.GetManifestResourceStream(assemblyResourceNames[index]);
			throw new Exception(string.Format("Unable to locate xsd {0}, in assembly {1}",xsdName,xsdAssemblyResource.FullName));
		}

		public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn) {
			// Only the file name of the requested URI is used, so two schemas with the same file
			// name in different folders resolve to the same resource.
			return GetResourceSchema(Path.GetFileName(absoluteUri.LocalPath));
		}

		/// <summary>
		/// Gets the xsd ID
		/// </summary>
		/// <param name="xsdName">The name</param>
		/// <returns>The ID or -1 if not found</returns>
		public int GetXSDID(string xsdName) {
			// A leading dot is added so that "a.xsd" matches a resource name such as "Ns.a.xsd"
			// but not "Ns.ba.xsd". The match ignores case and takes the first resource that fits.
			xsdName = "." + xsdName;
			for (int x=0;x<assemblyResourceNames.Length;x++) {
				if (assemblyResourceNames[x].ToLower().EndsWith(xsdName.ToLower())) {
					return x;
				}
			}
			return -1;
		}
	}

    /// <summary>
    /// Provides backwards compatibility for <see cref="IEmfXMLList"/> methods that used a similar specialised container
    /// </summary>
    public class IEmfXMLList : List<IEmfXML>
    {
        
    }
}
