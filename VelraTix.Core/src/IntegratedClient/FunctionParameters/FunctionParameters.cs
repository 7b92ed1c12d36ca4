using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace VelraTix.Core.IntegratedClient.FunctionParameters;

/// <summary>
/// Base of the function arguments carried in a ClientIntegrationRequest; each kind writes itself as XML.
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
