using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace VelraTix.Helpers;

/// <summary>
/// Tidies the text passed between the SystmOne relay socket and the SystmOne API, and reads single
/// values out of its XML.
/// </summary>
public static class XmlHelper
{
    /// <summary>
    /// A socket frame from the server without a byte-order mark or NUL characters, which the JSON
    /// reader would otherwise trip on.
    /// </summary>
    public static string ClearingXmlFromServer(string message)
    {
        if (string.IsNullOrEmpty(message))
            return message ?? string.Empty;

        return message.Replace("\uFEFF", string.Empty).Replace("\0", string.Empty).Trim();
    }

    /// <summary>
    /// A SystmOne response without a byte-order mark or characters XML 1.0 does not allow, so the
    /// server can parse what it is sent.
    /// </summary>
    public static string ClearingXmlForServer(string response)
    {
        if (string.IsNullOrEmpty(response))
            return response ?? string.Empty;

        var cleared = new StringBuilder(response.Length);
        foreach (var c in response.Replace("\uFEFF", string.Empty))
        {
            if (XmlConvert.IsXmlChar(c) || char.IsSurrogate(c))
                cleared.Append(c);
        }
        return cleared.ToString().Trim();
    }

    /// <summary>
    /// The text of the first <paramref name="elementName"/> element inside a
    /// <paramref name="rootName"/> document; empty when the XML does not parse or has no such element.
    /// </summary>
    public static string ParseResponseByXML(string xml, string rootName, string elementName)
    {
        try
        {
            var document = XDocument.Parse(xml);
            if (document.Root == null || document.Root.Name.LocalName != rootName)
                return string.Empty;

            return document.Root.Descendants().FirstOrDefault(e => e.Name.LocalName == elementName)?.Value ?? string.Empty;
        }
        catch (XmlException)
        {
            return string.Empty;
        }
    }
}
