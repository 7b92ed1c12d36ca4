/*
 * Defines the EWDS document that AltatecInteropClient builds for each interop call: an EWDS root
 * holding a RequestHeader with CDB, party key, API version, machine name and service, and a
 * RequestBody whose RequestMethod pairs the method name with its Content. The client fills these,
 * serialises the root to a string and escapes it into the SOAP envelope.
 */
using System.Xml.Serialization;

namespace VelraTix.Altatec.Messaging.Interop.Ewds;

public sealed class EwdsRequest : AltatecMessage<EwdsRequest>
{
    protected override string XmlRoot => "EWDS";

    [XmlElement("RequestHeader")]
    public EwdsRequestHeader Header { get; set; } = new();

    [XmlElement("RequestBody")]
    public EwdsRequestBody Body { get; set; } = new();
}

public sealed class EwdsRequestHeader
{
    [XmlElement("CDB")]
    public string Cdb { get; set; } = string.Empty;

    [XmlElement("ExternalUserName")]
    public string ExternalUserName { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;

    [XmlElement("APIVersion")]
    public string ApiVersion { get; set; } = string.Empty;

    [XmlElement("MachineName")]
    public string MachineName { get; set; } = string.Empty;

    /// <summary>
    /// The client never sets Service or MethodDefinition Version, so every request it builds
    /// carries these defaults.
    /// </summary>
    [XmlElement("Service")]
    public string Service { get; set; } = "altatec:interop:partnerapi";
}

public sealed class EwdsRequestBody
{
    [XmlElement("RequestMethod")]
    public EwdsRequestMethod Method { get; set; } = new();
}

public sealed class EwdsRequestMethod
{
    [XmlElement("MethodDefinition")]
    public EwdsMethodDefinition Definition { get; set; } = new();

    /// <summary>
    /// EwdsContent writes its payload raw, so the request's Content string appears here unescaped.
    /// </summary>
    [XmlElement("Content")]
    public EwdsContent Content { get; set; } = new();
}

public sealed class EwdsMethodDefinition
{
    [XmlElement("Name")]
    public string Name { get; set; } = string.Empty;

    [XmlElement("Version")]
    public string Version { get; set; } = "1.0.0.0";
}
