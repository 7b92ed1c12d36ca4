using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VelraTix.Core.ProactiveCare;

/// <summary>One appointment session of the ALTATEC book, with its holders and (once read) its slots.</summary>
public sealed record AltatecAppointmentBookSession(
    [property: JsonPropertyName("id")] long Id,
    [property: JsonPropertyName("name")] string? Name,
    [property: JsonPropertyName("date")] string Date,
    [property: JsonPropertyName("site")] string? Site,
    [property: JsonPropertyName("start_time")] string? StartTime,
    [property: JsonPropertyName("end_time")] string? EndTime,
    [property: JsonPropertyName("holders")] IReadOnlyList<AltatecAppointmentBookHolder> Holders,
    [property: JsonPropertyName("slots")] IReadOnlyList<AltatecAppointmentBookSlot> Slots)
{
    /// <summary>The same session carrying the slots read for it.</summary>
    public AltatecAppointmentBookSession WithSlots(IReadOnlyList<AltatecAppointmentBookSlot> slots) => this with { Slots = slots };
}

/// <summary>A clinician holding a session.</summary>
public sealed record AltatecAppointmentBookHolder(
    [property: JsonPropertyName("id")] long Id,
    [property: JsonPropertyName("name")] string Name);

/// <summary>One slot of a session; PatientKey is the booked patient's numeric id, or null when free.</summary>
public sealed record AltatecAppointmentBookSlot(
    [property: JsonPropertyName("id")] long Id,
    [property: JsonPropertyName("start_time")] string? StartTime,
    [property: JsonPropertyName("length")] int Length,
    [property: JsonPropertyName("type")] string? Type,
    [property: JsonPropertyName("status")] string? Status,
    [property: JsonPropertyName("patient_key")] string? PatientKey,
    [property: JsonPropertyName("reason")] string? Reason);
