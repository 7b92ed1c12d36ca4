using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Patient;

/// <summary>
/// Request body for PatientAPI.UpdateAttachment. Provisional and PfsVisibility are -1 (leave as is), 0 or 1.
/// </summary>
public sealed class UpdateAttachmentRequest : AltatecMessage<UpdateAttachmentRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.UpdateAttachment";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("PatientNumber")]
    public int PatientNumber { get; set; }

    [XmlElement("AttachmentGuid")]
    public string AttachmentGuid { get; set; } = string.Empty;

    [XmlElement("Provisional")]
    public int Provisional { get; set; }

    [XmlElement("PfsVisibility")]
    public int PfsVisibility { get; set; }

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
