using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Staff;

/// <summary>
/// Request body for StaffAdmin.GetUserByID: one user in role, by id.
/// </summary>
public sealed class GetUserByIdRequest : AltatecMessage<GetUserByIdRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.StaffAdmin.GetUserByID";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("UserInRoleId")]
    public int UserInRoleId { get; set; }

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
