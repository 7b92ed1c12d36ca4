using System.Xml.Serialization;

namespace VelraTix.Altatec.Messaging.UserInRole;

/// <summary>
/// Frame-channel reply to <see cref="GetUserInRoleRequest"/>: the logged-on user in role's GUID,
/// empty when nobody is logged on, or an <c>Error</c>.
/// </summary>
public sealed class GetUserInRoleResponse : AltatecMessage<GetUserInRoleResponse>
{
    protected override string XmlRoot => "GetUserInRoleResponse";

    [XmlElement("UserInRoleGuid")]
    public string? UserInRoleGuid { get; set; }

    [XmlElement("Error")]
    public string? Error { get; set; }

    public bool IsError => !string.IsNullOrWhiteSpace(Error);

    public string? ErrorDescription => Error;
}
