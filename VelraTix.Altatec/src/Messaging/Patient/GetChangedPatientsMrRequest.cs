using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Patient;

/// <summary>
/// Request body for PatientAPI.GetChangedPatientsMR: patients whose record changed since DateTimeStartFrom.
/// </summary>
public sealed class GetChangedPatientsMrRequest : AltatecMessage<GetChangedPatientsMrRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetChangedPatientsMR";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("DateTimeStartFrom")]
    public string DateTimeStartFrom { get; set; } = string.Empty;

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
