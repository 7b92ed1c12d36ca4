/*
 * Static helpers that read a whole text file into a string, write a string to a file as UTF-8
 * (replacing any earlier contents), and turn a schema-bound message object into compact XML. The
 * compact form is built in three steps: serialize the object without the XML declaration, strip
 * every namespace declaration with a regular expression, then reparse it. Reparsing means OuterXml
 * comes back without insignificant whitespace between elements.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Altatec.MessageFramework.Xml
{
    /// <summary>Schema bases utilities</summary>
    /// <remarks>
    /// <para>These functions are NOT meant to be used within Xml Schema bases. Their 
    /// purpose if to ease the programming with Xml Schema bases, for example 
    /// serializing, loading from dicrs, etc. </para>
    /// </remarks>
    public class EmfUtils

    {
        /// <summary>Returns the contents of a text file as a string</summary>
        /// <param name="FilePath">A valid file path </param>
        /// 
        public static string StringFromFile(String FilePath)
        {
            string rv = null;

            StreamReader r = null;
            try
            {
                // StreamReader honours a byte order mark and otherwise reads UTF-8. Any failure to
                // open or read propagates to the caller after the finally block closes whatever
                // was opened.
                r = new StreamReader(FilePath);
                rv = r.ReadToEnd();
            }
            finally
            {
                if (r != null) r.Close();
            }
            return rv;
        }

        /// <summary>Writes a string to a file</summary>
        /// <param name="FilePath">A valid file path </param>
        /// <param name="Str">String to write </param>
        /// 
        public static bool StringToFile(String FilePath, String Str)
        {
            bool rv = false;
            StreamWriter r = null;
            try
            {
                // The false argument means overwrite: an existing file is truncated, not appended
                // to. Failures throw rather than return false, so the method returns true whenever
                // it returns at all.
                r = new StreamWriter(FilePath, false, System.Text.Encoding.UTF8);
                r.Write(Str);
                rv = true;
            }
            finally
            {
                if (r != null) r.Close();
            }
            return rv;
        }

        /// <summary>Returns compact xml as string, this is for easy  comparision though</summary>
        /// <param name="xmlDoc">xml document </param>
        /// <remarks>
        /// <para>Using xmlDocument removing unecessary redundancies </para>
        /// </remarks>
        public static string GetSmallXmlString(EmfXmlBaseType xmlDoc)
        {
            String reason = String.Empty;

            if (xmlDoc != null)
            {
                // This flag lives on the options object shared by every object in the same tree,
                // so its earlier value is put back once this serialization is done.
                var header = xmlDoc._AltatecOpts.OutputOpts.XmlVersionHeader;
                xmlDoc._AltatecOpts.OutputOpts.XmlVersionHeader = false;
                try
                {
                    reason = EmfXMLSerializer.ToXml(xmlDoc, xmlDoc.GetType());
                }
                finally
                {
                    xmlDoc._AltatecOpts.OutputOpts.XmlVersionHeader = header;
                }

                XmlDocument xDoc = new XmlDocument();
                // The pattern removes attribute text such as xmlns="..." and xmlns:p="...", so
                // documents that differ only in namespace declarations compare equal. A prefixed
                // name left without its declaration makes LoadXml throw an XmlException.
                xDoc.LoadXml(Regex.Replace(reason, "(xmlns:?[^=]*=[\"][^\"]*[\"])", "", RegexOptions.IgnoreCase | RegexOptions.Multiline));

                reason = xDoc.OuterXml;

            }

            // A null argument yields String.Empty.
            return reason;
        }
    }
}
