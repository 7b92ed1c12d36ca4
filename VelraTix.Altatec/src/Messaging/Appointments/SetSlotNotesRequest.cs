/*
 * Writes free text onto one slot through SetSlotNotes. SlotId identifies the slot, and UserGuid
 * and ExternalPartyKey identify the caller.
 */
using System.Xml.Serialization;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Appointments;

/// <summary>
/// SetSlotNotes request — write notes onto a slot.
/// </summary>
public sealed class SetSlotNotesRequest : AltatecMessage<SetSlotNotesRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.SetSlotNotes";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("SlotId")]
    public int SlotId { get; set; }

    /// <summary>
    /// The notes are free text with no length or content check here. They default to an empty
    /// string, never null.
    /// </summary>
    [XmlElement("Notes")]
    public string Notes { get; set; } = string.Empty;

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
