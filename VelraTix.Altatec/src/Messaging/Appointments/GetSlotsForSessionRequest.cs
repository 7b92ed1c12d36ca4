/*
 * Sends a session id and the caller identity (UserGuid and ExternalPartyKey) to the
 * GetSlotsForSession method. The payload is the message's ToString result under a PatientAPI root.
 */
using System.Xml.Serialization;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Appointments;

/// <summary>
/// GetSlotsForSession request — enumerate appointment slots in a specific
/// session.
/// </summary>
public sealed class GetSlotsForSessionRequest : AltatecMessage<GetSlotsForSessionRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetSlotsForSession";
    string IAltatecInteropRequest.Content => ToString();

    /// <summary>
    /// The session id is an int, so an id that is never assigned stays 0.
    /// </summary>
    [XmlElement("AppointmentSessionId")]
    public int AppointmentSessionId { get; set; }

    /// <summary>
    /// UserGuid is held as a string and defaults to empty, never null.
    /// </summary>
    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
