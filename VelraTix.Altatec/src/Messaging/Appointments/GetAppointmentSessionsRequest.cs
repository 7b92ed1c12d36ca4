using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Appointments;

/// <summary>
/// Represents an ALTATEC Web SDK GetAppointmentSessions request.
/// Retrieve appointment sessions from ALTATEC.
/// </summary>
public sealed class GetAppointmentSessionsRequest : AltatecMessage<GetAppointmentSessionsRequest>, IAltatecInteropRequest
{
    /// <summary>The root element name for the SOAP body.</summary>
    protected override string XmlRoot => "PatientAPI";

    /// <summary>
    /// Explicit implementation means MethodName and Content are reachable only through an
    /// IAltatecInteropRequest reference.
    /// </summary>
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetAppointmentSessions";
    /// <summary>
    /// SlotTypeId defaults to the string "0" rather than empty, and AppSite to 0. The date strings
    /// are not checked against DD/MM/YYYY.
    /// </summary>
    string IAltatecInteropRequest.Content => ToString();

    /// <summary>Appointment site ID.</summary>
    [XmlElement("AppSite")]
    public int AppSite { get; set; }

    /// <summary>Slot type filter.</summary>
    [XmlElement("SlotTypeId")]
    public string SlotTypeId { get; set; } = "0";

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
