using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace VelraTix.Altatec.Messaging;

/// <summary>
/// Base of every ALTATEC message: <see cref="ToString"/> serialises the message under its
/// <see cref="XmlRoot"/> element, without an XML declaration or namespace attributes, so the text
/// can be placed verbatim inside an EWDS document; <see cref="FromXml"/> reads a reply back.
/// </summary>
public abstract class AltatecMessage<T> where T : AltatecMessage<T>, new()
{
    /// <summary>One serializer per message type; building one per call would leak assemblies.</summary>
    private static XmlSerializer? _serializer;

    private static readonly XmlSerializerNamespaces NoNamespaces = new([XmlQualifiedName.Empty]);

    /// <summary>The root element name of the serialised message.</summary>
    protected abstract string XmlRoot { get; }

    private static XmlSerializer Serializer =>
        _serializer ??= new XmlSerializer(typeof(T), new XmlRootAttribute(((AltatecMessage<T>)new T()).XmlRoot));

    public override string ToString()
    {
        using var text = new StringWriter(CultureInfo.InvariantCulture);
        using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = new UTF8Encoding(false) }))
        {
            Serializer.Serialize(writer, this, NoNamespaces);
        }
        return text.ToString();
    }

    public static T FromXml(string xml)
    {
        using var reader = new StringReader(xml);
        return (T)Serializer.Deserialize(reader)!;
    }
}
