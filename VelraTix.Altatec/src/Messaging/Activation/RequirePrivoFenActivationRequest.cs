using System.Xml.Serialization;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Activation;

/// <summary>
/// RequirePrivoFenActivation request — ask ALTATEC to require activation of the
/// ALTATEC Web context for the given user.
/// </summary>
public sealed class RequirePrivoFenActivationRequest : AltatecMessage<RequirePrivoFenActivationRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";
    /// <summary>
    /// The method name selects RequirePrivoFenActivation; this request has no username or password,
    /// only cdb and UserGuid.
    /// </summary>
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.RequirePrivoFenActivation";
    string IAltatecInteropRequest.Content => ToString();

    /// <summary>
    /// cdb is a lower-case element name, matching the activation requests above.
    /// </summary>
    [XmlElement("cdb")]
    public string Cdb { get; set; } = string.Empty;

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
