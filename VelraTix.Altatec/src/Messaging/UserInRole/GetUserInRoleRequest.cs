using System.Xml.Serialization;

namespace VelraTix.Altatec.Messaging.UserInRole;

/// <summary>
/// Frame-channel request for the GUID of the user in role logged on to the ALTATEC client.
/// </summary>
public sealed class GetUserInRoleRequest : AltatecMessage<GetUserInRoleRequest>
{
    protected override string XmlRoot => "GetUserInRole";

    [XmlElement("APIVersion")]
    public string ApiVersion { get; set; } = string.Empty;

    [XmlElement("ProductKey")]
    public string ProductKey { get; set; } = string.Empty;
}
