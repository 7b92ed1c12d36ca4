using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Patient;

/// <summary>
/// Request body for PatientAPI.FileRecord, sent through the file-record service. MrXml is the URL-encoded medical record being filed.
/// </summary>
public sealed class FileRecordRequest : AltatecMessage<FileRecordRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.FileRecord";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("PatientNumber")]
    public int PatientNumber { get; set; }

    [XmlElement("MrXml")]
    public string MrXml { get; set; } = string.Empty;

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
