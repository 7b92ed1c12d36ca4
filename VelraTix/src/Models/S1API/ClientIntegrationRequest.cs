/*
 * Models a client integration request as an API key, device details, a request ID, a function name
 * and version, and a parameter block that serialises itself as XML.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace VelraTix.Models.S1API;

public class ClientIntegrationRequest
{
    public string APIKey { get; set; }
    public string DeviceId { get; set; }
    public string DeviceVersion { get; set; }
    public string RequestUID { get; set; }
    public string Function { get; set; }
    public string FunctionVersion { get; set; }
    public FunctionParameters FunctionParameters { get; set; }
}

/// <summary>
/// Subclasses must override ReadXml and WriteXml, because the base versions throw
/// NotImplementedException.
/// </summary>
public abstract class FunctionParameters : IXmlSerializable
{
    public XmlSchema? GetSchema() => null;
    public virtual void ReadXml(XmlReader reader)
    {
        throw new NotImplementedException();
    }

    public virtual void WriteXml(XmlWriter writer)
    {
        throw new NotImplementedException();
    }
}
