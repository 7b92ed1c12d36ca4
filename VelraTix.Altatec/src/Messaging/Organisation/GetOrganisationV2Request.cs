/*
 * Describes the GetOrganisationV2 interop call. It carries only the user and external party fields
 * as PatientAPI elements and uses the message's own ToString output as the body.
 */
using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Organisation;

public sealed class GetOrganisationV2Request : AltatecMessage<GetOrganisationV2Request>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetOrganisationV2";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
