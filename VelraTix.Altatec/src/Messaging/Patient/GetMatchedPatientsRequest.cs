using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Patient;

/// <summary>
/// Request body for PatientAPI.GetMatchedPatient: a patient search by match terms.
/// </summary>
public sealed class GetMatchedPatientsRequest : AltatecMessage<GetMatchedPatientsRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetMatchedPatient";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("MatchedTerms")]
    public string MatchedTerms { get; set; } = string.Empty;

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
