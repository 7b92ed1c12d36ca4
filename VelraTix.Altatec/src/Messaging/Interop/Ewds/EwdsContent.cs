using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace VelraTix.Altatec.Messaging.Interop.Ewds;

/// <summary>
/// EWDS method content.
/// Serialised as <c>&lt;Content&gt;</c> inside <c>&lt;RequestMethod&gt;</c>.
/// The content payload is an opaque string.
/// </summary>
public sealed class EwdsContent : IXmlSerializable
{
    public string Payload { get; set; } = string.Empty;

    public XmlSchema? GetSchema() => null;

    public void ReadXml(XmlReader reader)
    {
        // Content is opaque; preserve the inner XML.
        Payload = reader.ReadInnerXml();
    }

    /// <summary>
    /// Payload must already be well-formed XML: it is written unescaped, so a stray "&lt;" or
    /// "&amp;" breaks the whole EWDS document.
    /// </summary>
    public void WriteXml(XmlWriter writer)
    {
        // Raw write so the body is not escaped and the inner bytes pass through.
        writer.WriteRaw(Payload);
    }
}
