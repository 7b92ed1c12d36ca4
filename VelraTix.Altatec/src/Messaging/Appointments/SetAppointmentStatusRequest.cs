/*
 * Sends a slot id and a status id, with UserGuid and ExternalPartyKey, to SetAppointmentStatus.
 * Unlike SetAppointmentStatusExRequest, it carries no patient number.
 */
using System.Xml.Serialization;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Appointments;

/// <summary>
/// SetAppointmentStatus request — set a slot's status id.
/// </summary>
public sealed class SetAppointmentStatusRequest : AltatecMessage<SetAppointmentStatusRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.SetAppointmentStatus";
    string IAltatecInteropRequest.Content => ToString();

    /// <summary>
    /// SlotId and StatusId are ints that stay 0 if never assigned, and nothing in this class checks
    /// them.
    /// </summary>
    [XmlElement("SlotId")]
    public int SlotId { get; set; }

    [XmlElement("StatusId")]
    public int StatusId { get; set; }

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
