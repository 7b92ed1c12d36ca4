/*
 * Sets a slot's status like SetAppointmentStatusRequest but also names the patient. It sends
 * SlotId, StatusId, PatientNumber and the caller identity to the SetAppointmentStatusEx method.
 */
using System.Xml.Serialization;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Appointments;

/// <summary>
/// SetAppointmentStatusEx request — set status on a slot with an explicit
/// patient number.
/// </summary>
public sealed class SetAppointmentStatusExRequest : AltatecMessage<SetAppointmentStatusExRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.SetAppointmentStatusEx";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("SlotId")]
    public int SlotId { get; set; }

    [XmlElement("StatusId")]
    public int StatusId { get; set; }

    /// <summary>
    /// The patient number is a string, not an int, so it passes through exactly as given, leading
    /// zeros included. It defaults to empty.
    /// </summary>
    [XmlElement("PatientNumber")]
    public string PatientNumber { get; set; } = string.Empty;

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
