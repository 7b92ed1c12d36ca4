using System;

namespace VelraTix.Altatec.Entities;

/// <summary>
/// ALTATEC medication row: name, date last issued and duration in days.
/// </summary>
public sealed class AltatecMedication
{
    public string Name { get; init; } = string.Empty;

    public DateTime? DateLastIssued { get; init; }

    /// <summary>
    /// A fractional day count is allowed; null means no duration was given, which is not the same
    /// as zero.
    /// </summary>
    public double? DurationDays { get; init; }
}
