using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Patient;

/// <summary>
/// Request body for PatientAPI.GetPatientSequence: up to BatchSize patients in DBID order from StartId.
/// </summary>
public sealed class GetPatientSequenceRequest : AltatecMessage<GetPatientSequenceRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetPatientSequence";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("StartId")]
    public int StartId { get; set; }

    [XmlElement("BatchSize")]
    public int BatchSize { get; set; }

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
