using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Staff;

/// <summary>
/// Request body for PatientAPI.GetCurrentUser: the user in role the session runs as.
/// </summary>
public sealed class GetCurrentUserRequest : AltatecMessage<GetCurrentUserRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetCurrentUser";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
