using System.Xml.Serialization;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Activation;

/// <summary>
/// AuthenticateExternalUser request — validate username + password against
/// ALTATEC staff credentials.
/// </summary>
public sealed class AuthenticateExternalUserRequest : AltatecMessage<AuthenticateExternalUserRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.AuthenticateExternalUser";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("username")]
    public string Username { get; set; } = string.Empty;

    /// <summary>
    /// The password is placed verbatim into the XML that Content returns.
    /// </summary>
    [XmlElement("password")]
    public string Password { get; set; } = string.Empty;

    [XmlElement("cdb")]
    public string Cdb { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;

    /// <summary>
    /// ValidateAltatecUser is the string "true" by default; any other value is sent exactly as
    /// written.
    /// </summary>
    [XmlElement("ValidateAltatecUser")]
    public string ValidateAltatecUser { get; set; } = "true";
}
