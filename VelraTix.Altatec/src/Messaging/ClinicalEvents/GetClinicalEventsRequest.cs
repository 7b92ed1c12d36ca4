using System.Xml;
using System.Xml.Serialization;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.ClinicalEvents;

/// <summary>
/// EWDS-Content model for the ALTATEC <c>PatientAPI.GetEvents</c> interop method.
/// Serialised with a <c>PatientAPI</c> root and sent as the EWDS content.
/// </summary>
public sealed class GetClinicalEventsRequest : AltatecMessage<GetClinicalEventsRequest>, IAltatecInteropRequest
{
    /// <summary>
    /// The root element is PatientAPI, and this serialised form becomes the EWDS Content payload.
    /// </summary>
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetEvents";

    /// <summary>
    /// Content is re-serialised on every access, so it reflects the current property values when
    /// the request is built.
    /// </summary>
    string IAltatecInteropRequest.Content => ToString();

    /// <summary>
    /// Internal ALTATEC patient number of the patient whose events are being requested.
    /// </summary>
    [XmlElement("PatientNumber")]
    public int PatientNumber { get; set; }

    /// <summary>
    /// Look-back window in days for the requested events.
    /// </summary>
    [XmlElement("NoOfDays")]
    public int NoOfDays { get; set; } = 180;

    /// <summary>
    /// User GUID of the ALTATEC session user.
    /// </summary>
    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    /// <summary>
    /// ALTATEC External Party Key.
    /// </summary>
    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
