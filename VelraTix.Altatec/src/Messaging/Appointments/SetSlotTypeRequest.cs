/*
 * Changes a slot's type through SetSlotType. One PatientAPI payload carries the slot id, the new
 * slot-type id, a booking note and the caller identity.
 */
using System.Xml.Serialization;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Appointments;

/// <summary>
/// SetSlotType request — set a slot's slot-type id + booking note.
/// </summary>
public sealed class SetSlotTypeRequest : AltatecMessage<SetSlotTypeRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.SetSlotType";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("SlotId")]
    public int SlotId { get; set; }

    /// <summary>
    /// Unlike SlotId, the slot-type id is a string, so its text is passed on without parsing. It is
    /// empty by default.
    /// </summary>
    [XmlElement("SlotTypeId")]
    public string SlotTypeId { get; set; } = string.Empty;

    [XmlElement("BookingNote")]
    public string BookingNote { get; set; } = string.Empty;

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
