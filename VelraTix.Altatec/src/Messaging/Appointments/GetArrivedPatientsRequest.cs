using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Appointments;

/// <summary>
/// Represents an ALTATEC Web SDK GetArrivedPatients request.
/// Retrieve patients who have arrived within a time window.
/// </summary>
public sealed class GetArrivedPatientsRequest : AltatecMessage<GetArrivedPatientsRequest>, IAltatecInteropRequest
{
    /// <summary>The root element name for the SOAP body.</summary>
    protected override string XmlRoot => "PatientAPI";

    /// <summary>
    /// Explicit implementation means MethodName and Content are reachable only through an
    /// IAltatecInteropRequest reference.
    /// </summary>
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetArrivedPatients";
    /// <summary>
    /// MinutesWithin and MinutesBefore are ints defaulting to 0, so a request built without setting
    /// them carries both as 0.
    /// </summary>
    string IAltatecInteropRequest.Content => ToString();

    /// <summary>Minutes within which to search.</summary>
    [XmlElement("MinutesWithin")]
    public int MinutesWithin { get; set; }

    /// <summary>Minutes before the start of the time window.</summary>
    [XmlElement("MinutesBefore")]
    public int MinutesBefore { get; set; }

    /// <summary>Unique user GUID.</summary>
    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    /// <summary>External party key.</summary>
    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
