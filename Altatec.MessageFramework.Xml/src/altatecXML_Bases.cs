/*
 * Validates an XML string against a schema stored as a manifest resource in a given assembly,
 * collecting the validator's messages into one failure text. EmfURLResolver finds resources by
 * file-name suffix and also serves any include or import the schema refers to from the same
 * assembly. Validate first confirms the root schema exists, then builds a schema set with that
 * resolver. It then reads the XML with a validating reader and stops after a handful of errors.
 * IEmfXMLList is a plain typed list of IEmfXML objects.
 */
using System;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Xml.Schema;

namespace Altatec.MessageFramework.Xml
{
    public class EmfXmlValidation
    {
        /// <summary>
        /// Shared with the callback so that each message can name the node being read; it is
        /// assigned only while Validate's using block runs.
        /// </summary>
        private XmlReader reader = null;

        /// <summary>
        /// Cleared at the start of each Validate. This is per-instance state, so overlapping
        /// Validate calls on one instance would share it along with the reader.
        /// </summary>
        private ArrayList errorList = new ArrayList();

        /// <summary>Validates the input xml given the resource xsd directory and xsd root filename</summary>
        /// <param name="xml">Xml string containing data </param> 
        /// <param name="prnt">Instance of where the details about root xsd 
        /// </param>
        /// <param name="xsdResourceAssembly">Assembly containing the xsd within resources </param>
        /// <param name="failureReason">out message containing the failure reason</param> 
        /// <returns>boolean value, validation was succesful or not 
        /// </returns>
        public Boolean Validate(String xml, IEmfXMLRootElement prnt, Assembly xsdResourceAssembly, out String failureReason)
        {
            // Takes the root element's _xmlRootXSD as the resource name; the string overload does
            // the rest.
            return Validate(xml, prnt._xmlRootXSD, xsdResourceAssembly, out failureReason);
        }

        /// <summary>Validates the input xml given the resource xsd directory and xsd root filename</summary>
        /// <param name="xml">Xml string containing data </param> 
        /// <param name="xsdName">Name of the xsd, for example: HL7XML23.xsd 
        /// </param>
        /// <param name="xsdResourceAssembly">Assembly containing xsd within resources </param>
        /// <param name="failureReason">out message containing the failure reason</param> 
        /// <returns>boolean value, validation was succesful or not 
        /// </returns>
        public Boolean Validate(String xml, String xsdName, Assembly xsdResourceAssembly, out String failureReason)
        {
            Boolean returnValue;
            EmfURLResolver urlResolver = new EmfURLResolver(xsdResourceAssembly);

            // Checked outside the try, so a missing root schema reaches the caller as an exception
            // rather than as a false result with a reason.
            if (urlResolver.GetXSDID(xsdName) == -1)
            {
                throw new Exception(String.Format("Root schema {0} could not found as resource within assembly {1} - cannot validate!",
                     xsdName,
                     xsdResourceAssembly.FullName));
            }

            try
            {
                failureReason = "";

                // initialize the errors
                errorList.Clear();

                // Create the schemaSet
                XmlSchemaSet xSchemaSet = new XmlSchemaSet();
                // The resolver makes includes and imports inside the root schema load from the
                // same assembly.
                xSchemaSet.XmlResolver = urlResolver;

                // read the root schema from the resources
                using (Stream xsdStream = urlResolver.GetResourceSchema(xsdName)) { xSchemaSet.Add(XmlSchema.Read(xsdStream, null)); }

                // Configure validation.
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;

                // Every validation event is collected in errorList instead of throwing, which is
                // what lets the read loop count errors.
                settings.ValidationEventHandler += new ValidationEventHandler(MyValidationCallBack);

                settings.Schemas.Add(xSchemaSet);

                // Parse the file. 
                using (reader = (XmlReader.Create(new StringReader(xml), settings))) { while (reader.Read()) if (errorList.Count > 3) break; }
                
                // The read loop above stops once more than three messages are collected, so at
                // most about four errors reach the result. A document that is not well-formed
                // makes Read throw an XmlException, which the catch reports.
                if (errorList.Count == 0)
                {
                    return true;
                }


                // Messages are joined one per line and the trailing newline is trimmed. For
                // example, two errors give "Error in element A [ ... ]", a newline, then "Error in
                // element B [ ... ]".
                for (int r = 0; r <= errorList.Count - 1; r++)
                {
                    failureReason = failureReason + errorList[r] + Environment.NewLine;
                }
                failureReason = failureReason.Trim();

                returnValue = false;
            }
            catch (Exception ex)
            {
                // Any failure while loading schemas or reading, including an include that cannot
                // be resolved, is reported through failureReason with a false result.
                failureReason = String.Format("Unexpected error! {0}", ex.Message);
                returnValue = false;
            } 
            return returnValue;
        }
        // Display any warnings or errors.
        private void MyValidationCallBack(object sender, ValidationEventArgs e)
        {
            // reader.Name is the name of the node the reader is on when the event fires.
            String msg = String.Format("Error in element {0} [ {1} ]", reader.Name, e.Message);

            errorList.Add(msg);
        }

    }

    /// <summary>
    /// XmlUrlResolver is a scheme only helper class used to load an XSD from LOCAL resources. 
    /// </summary>
    public class EmfURLResolver : System.Xml.XmlUrlResolver
    {

        private Assembly xsdAssemblyResource = null; // Version 2.0.0.1
        private String[] assemblyResourceNames = null; // Version 2.0.0.1

        public EmfURLResolver(Assembly ResourceAssembly)
        {
            xsdAssemblyResource = ResourceAssembly; // Version 2.0.0.1
            // Resource names are read once here; later lookups only scan this array.
            assemblyResourceNames = xsdAssemblyResource.GetManifestResourceNames(); // Version 2.0.0.1
        }

        public Stream GetResourceSchema(String xsdName)
        {
            int idx = GetXSDID(xsdName);
            if (idx != -1)
            {
                return xsdAssemblyResource.GetManifestResourceStream(assemblyResourceNames[idx]); // Version 2.0.0.1
            }
            throw new Exception(String.Format("Unable to locate xsd {0}, in assembly {1}",
                        xsdName,
                        xsdAssemblyResource.FullName)
                        );
        }

        public override object GetEntity(Uri absoluteUri,
                                         string role,
                                         Type ofObjectToReturn)
        {
            // Only the last segment of the URI path is used, so an include of "schemas/common.xsd"
            // is looked up as common.xsd among the resources. The role and the requested type are
            // ignored, and a missing file throws.
            return GetResourceSchema(Path.GetFileName(absoluteUri.LocalPath));
        }

        public int GetXSDID(String xsdName)
        {
            // Manifest resource names join the default namespace, folders and file name with dots,
            // so the leading dot makes the suffix match whole file names. For example, ".a.xsd"
            // matches "Lib.Schemas.a.xsd" but not "Lib.Schemas.data.xsd". Matching ignores case,
            // and the first hit wins.
            xsdName = "." + xsdName;
            int ret = -1;

            for (int rr = 0; rr <= assemblyResourceNames.Length - 1; rr++)
            {
                if (assemblyResourceNames[rr].ToLower().EndsWith(xsdName.ToLower()))
                {
                    ret = rr;
                    break;
                }
            }

            return ret;
        }
    }

    public class IEmfXMLList : System.Collections.Generic.List<IEmfXML>
    {
    }
}
