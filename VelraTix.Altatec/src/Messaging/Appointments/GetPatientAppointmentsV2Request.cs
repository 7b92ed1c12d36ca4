using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Appointments;

/// <summary>
/// Represents an ALTATEC Web SDK GetPatientAppointmentsV2 request.
/// Retrieve appointments for a specific patient (V2).
/// </summary>
public sealed class GetPatientAppointmentsV2Request : AltatecMessage<GetPatientAppointmentsV2Request>, IAltatecInteropRequest
{
    /// <summary>The root element name for the SOAP body.</summary>
    protected override string XmlRoot => "PatientAPI";

    /// <summary>
    /// Explicit implementation means MethodName and Content are reachable only through an
    /// IAltatecInteropRequest reference.
    /// </summary>
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetPatientAppointmentsV2";
    /// <summary>
    /// PatientNumber, FromDate and EndDate default to empty. The dates are plain strings, so
    /// nothing here checks the DD/MM/YYYY format.
    /// </summary>
    string IAltatecInteropRequest.Content => ToString();

    /// <summary>The patient number.</summary>
    [XmlElement("PatientNumber")]
    public string PatientNumber { get; set; } = string.Empty;

    /// <summary>Start date (DD/MM/YYYY format).</summary>
    [XmlElement("FromDate")]
    public string FromDate { get; set; } = string.Empty;

    /// <summary>End date (DD/MM/YYYY format).</summary>
    [XmlElement("EndDate")]
    public string EndDate { get; set; } = string.Empty;

    /// <summary>Unique user GUID.</summary>
    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    /// <summary>External party key.</summary>
    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
