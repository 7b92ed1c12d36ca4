using System.Xml.Serialization;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Appointments;

/// <summary>
/// Represents an ALTATEC Web SDK AddSlotComment request.
/// Add a comment to an appointment slot.
/// </summary>
public sealed class AddSlotCommentRequest : AltatecMessage<AddSlotCommentRequest>, IAltatecInteropRequest
{
    /// <summary>The root element name for the SOAP body.</summary>
    protected override string XmlRoot => "PatientAPI";

    /// <summary>
    /// Explicit implementation means MethodName and Content are reachable only through an
    /// IAltatecInteropRequest reference.
    /// </summary>
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.AddSlotComment";
    /// <summary>
    /// SlotId defaults to 0 and Comment to empty, so a request built without setting them still
    /// produces a body.
    /// </summary>
    string IAltatecInteropRequest.Content => ToString();

    /// <summary>The appointment slot ID.</summary>
    [XmlElement("SlotId")]
    public int SlotId { get; set; }

    /// <summary>The comment text.</summary>
    [XmlElement("Comment")]
    public string Comment { get; set; } = string.Empty;

    /// <summary>Unique user GUID.</summary>
    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    /// <summary>External party key.</summary>
    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
