using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Appointments;

/// <summary>
/// Represents an ALTATEC Web SDK CancelAppointment request.
/// Cancel a patient appointment.
/// </summary>
public sealed class CancelAppointmentRequest : AltatecMessage<CancelAppointmentRequest>, IAltatecInteropRequest
{
    /// <summary>The root element name for the SOAP body.</summary>
    protected override string XmlRoot => "PatientAPI";

    /// <summary>
    /// Explicit implementation means MethodName and Content are reachable only through an
    /// IAltatecInteropRequest reference.
    /// </summary>
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.CancelAppointment";
    /// <summary>
    /// SlotId defaults to 0 and PatientNumber to empty, and nothing here requires either to be set
    /// before the body is built.
    /// </summary>
    string IAltatecInteropRequest.Content => ToString();

    /// <summary>The appointment slot ID to cancel.</summary>
    [XmlElement("SlotId")]
    public int SlotId { get; set; }

    /// <summary>The patient number.</summary>
    [XmlElement("PatientNumber")]
    public string PatientNumber { get; set; } = string.Empty;

    /// <summary>The user GUID of the person performing the cancellation.</summary>
    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    /// <summary>External party key.</summary>
    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
