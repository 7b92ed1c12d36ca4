/*
 * Sends one ManageSessionHolders call for an appointment session. The holder to add and the holder
 * to remove go in the same PatientAPI payload, together with UserGuid and ExternalPartyKey.
 */
using System.Xml.Serialization;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Appointments;

/// <summary>
/// ManageSessionHolders request — add/remove a session holder on an
/// appointment session.
/// </summary>
public sealed class ManageSessionHoldersRequest : AltatecMessage<ManageSessionHoldersRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.ManageSessionHolders";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("AppointmentSessionId")]
    public int AppointmentSessionId { get; set; }

    /// <summary>
    /// Both holder fields default to empty strings, so a request that sets only one of them still
    /// carries the other as an empty value.
    /// </summary>
    [XmlElement("addSessionHolder")]
    public string AddSessionHolder { get; set; } = string.Empty;

    [XmlElement("removeSessionHolder")]
    public string RemoveSessionHolder { get; set; } = string.Empty;

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
