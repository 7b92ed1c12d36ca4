/*
 * Carries the same three fields as GetSlotsForSessionRequest, under the same PatientAPI root. Only
 * the interop method name differs, and it selects the V2 slot listing.
 */
using System.Xml.Serialization;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Appointments;

/// <summary>
/// GetSlotsForSessionV2 request — V2 of slot enumeration within a session.
/// </summary>
public sealed class GetSlotsForSessionV2Request : AltatecMessage<GetSlotsForSessionV2Request>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";
    /// <summary>
    /// The V2 suffix on this method name is the only thing that routes this request differently
    /// from GetSlotsForSessionRequest.
    /// </summary>
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetSlotsForSessionV2";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("AppointmentSessionId")]
    public int AppointmentSessionId { get; set; }

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
