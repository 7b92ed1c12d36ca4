using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Appointments;

/// <summary>
/// Represents an ALTATEC Web SDK BookAppointment request.
/// Book a patient into an appointment slot.
/// </summary>
public sealed class BookAppointmentRequest : AltatecMessage<BookAppointmentRequest>, IAltatecInteropRequest
{
    /// <summary>The root element name for the SOAP body.</summary>
    protected override string XmlRoot => "PatientAPI";

    /// <summary>
    /// Explicit implementation means MethodName and Content are reachable only through an
    /// IAltatecInteropRequest reference.
    /// </summary>
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.BookAppointment";
    /// <summary>
    /// SlotId defaults to 0 and every string defaults to empty. Nothing here checks that
    /// PatientNumber or SlotId were set before the body is built.
    /// </summary>
    string IAltatecInteropRequest.Content => ToString();

    /// <summary>The appointment slot ID to book.</summary>
    [XmlElement("SlotId")]
    public int SlotId { get; set; }

    /// <summary>The patient number to book.</summary>
    [XmlElement("PatientNumber")]
    public string PatientNumber { get; set; } = string.Empty;

    /// <summary>The booking reason.</summary>
    [XmlElement("BookingReason")]
    public string BookingReason { get; set; } = string.Empty;

    /// <summary>Who booked the appointment.</summary>
    [XmlElement("BookedBy")]
    public string BookedBy { get; set; } = string.Empty;

    /// <summary>Note for the booking.</summary>
    [XmlElement("BookingNote")]
    public string BookingNote { get; set; } = string.Empty;

    /// <summary>Unique user GUID.</summary>
    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    /// <summary>External party key.</summary>
    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
