using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.AutoLogon;

/// <summary>
/// Represents an ALTATEC Web SDK AutoLogon request.
/// Refresh an existing session or re-acquire one when needed.
/// </summary>
public sealed class AutoLogonRequest : AltatecMessage<AutoLogonRequest>, IAltatecInteropRequest
{
    /// <summary>The root element name for the SOAP body.</summary>
    protected override string XmlRoot => "PatientAPI";

    /// <summary>
    /// Explicit implementation keeps MethodName and Content off the public surface, so they are
    /// reachable only through an IAltatecInteropRequest reference.
    /// </summary>
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.AutoLogon";
    /// <summary>
    /// The body is whatever ToString yields for this message. Unset strings stay empty rather than
    /// null.
    /// </summary>
    string IAltatecInteropRequest.Content => ToString();

    /// <summary>CDB code identifying the ALTATEC practice.</summary>
    [XmlElement("cdb")]
    public string Cdb { get; set; } = string.Empty;

    /// <summary>Unique user GUID for this interop script.</summary>
    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    /// <summary>External party key for request authority validation.</summary>
    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
