using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Patient;

/// <summary>
/// Request body for PatientAPI.GetPatientSearches: the patients of a saved search report.
/// </summary>
public sealed class GetPatientSearchesRequest : AltatecMessage<GetPatientSearchesRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetPatientSearches";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("SearchGuid")]
    public string SearchGuid { get; set; } = string.Empty;

    [XmlElement("Site")]
    public string Site { get; set; } = string.Empty;

    [XmlElement("ReportType")]
    public string ReportType { get; set; } = string.Empty;

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
