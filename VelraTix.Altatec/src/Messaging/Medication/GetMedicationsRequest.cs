/*
 * Describes the interop call that asks for a patient's medication issues. It fixes the remote
 * method name, uses the message's own ToString output as the body, and maps each property to an
 * element under a PatientAPI root.
 */
using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Medication;

public sealed class GetMedicationsRequest : AltatecMessage<GetMedicationsRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetMedicationIssues";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("PatientNumber")]
    public int PatientNumber { get; set; }

    /// <summary>
    /// Unless the caller sets another value, the request asks for 180 days.
    /// </summary>
    [XmlElement("NoOfDays")]
    public int NoOfDays { get; set; } = 180;

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
