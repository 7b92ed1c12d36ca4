/*
 * Describes the interop call that changes a consultation's visibility for one patient. The remote
 * method name is fixed, the message's ToString output is the body, and each property becomes a
 * PatientAPI element. Unset, PfsVisibility is 0 and the string fields are empty.
 */
using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Patient;

public sealed class UpdateConsultationVisibilityRequest : AltatecMessage<UpdateConsultationVisibilityRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.UpdateConsultationVisibility";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("PatientNumber")]
    public int PatientNumber { get; set; }

    [XmlElement("PfsVisibility")]
    public int PfsVisibility { get; set; }

    [XmlElement("ConsultationGuid")]
    public string ConsultationGuid { get; set; } = string.Empty;

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
