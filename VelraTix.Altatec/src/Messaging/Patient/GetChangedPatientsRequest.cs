using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Patient;

/// <summary>
/// Request body for PatientAPI.GetChangedPatients: patients added or changed since FromDate.
/// </summary>
public sealed class GetChangedPatientsRequest : AltatecMessage<GetChangedPatientsRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetChangedPatients";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("FromDate")]
    public string FromDate { get; set; } = string.Empty;

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
