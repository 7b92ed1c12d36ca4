using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Patient;

/// <summary>
/// Request body for PatientAPI.GetAttachmentContent: one attachment's content, by document GUID.
/// </summary>
public sealed class GetAttachmentContentRequest : AltatecMessage<GetAttachmentContentRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetAttachmentContent";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("PatientNumber")]
    public int PatientNumber { get; set; }

    [XmlElement("DocumentId")]
    public string DocumentId { get; set; } = string.Empty;

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
