/*
 * Converts one ALTATEC event into the canonical EHR clinical event. When the event's code carries
 * a SNOMED mapping, that mapping is used; otherwise the event's own code and scheme are kept.
 * Blank strings become null throughout, and the date is written as an invariant yyyy-MM-dd string.
 */
using System.Globalization;
using VelraTix.Core.Models.Ehr;
using VelraTix.Altatec.Entities;

namespace VelraTix.Altatec;

/// <summary>
/// Translates <see cref="AltatecEvent"/> into the canonical <see cref="EhrClinicalEvent"/>.
/// </summary>
public static class AltatecClinicalEventMapper
{
    private const string SnomedScheme = "SNOMED";

    /// <summary>Collapses empty/whitespace to <c>null</c>; keeps real values verbatim.</summary>
    private static string? NullIfEmpty(string? value)
        => string.IsNullOrWhiteSpace(value) ? null : value;

    public static EhrClinicalEvent ToEhrClinicalEvent(AltatecEvent ev)
    {
        var code = ev.Code;
        // A mapping counts only if MapCode is non-blank and MapScheme equals SNOMED, ignoring
        // case. In that case the event's native code moves to NativeCode: Value X1 with MapCode
        // 123 gives Code 123 and NativeCode X1.
        var hasSnomed = code is not null
            && !string.IsNullOrWhiteSpace(code.MapCode)
            && string.Equals(code.MapScheme, SnomedScheme, StringComparison.OrdinalIgnoreCase);

        return new EhrClinicalEvent
        {
            Code = hasSnomed ? code!.MapCode : NullIfEmpty(code?.Value),
            Scheme = hasSnomed ? SnomedScheme : NullIfEmpty(code?.Scheme),
            NativeCode = hasSnomed ? NullIfEmpty(code!.Value) : null,
            Term = NullIfEmpty(code?.Term),
            Date = ev.Date.HasValue ? ev.Date.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : null,
            Value = NullIfEmpty(ev.Value),
            Units = NullIfEmpty(ev.Units),
            DescriptiveText = NullIfEmpty(ev.DescriptiveText) ?? NullIfEmpty(ev.Description),
            ProblemStatus = ev.Problem?.ProblemStatus.ToString(CultureInfo.InvariantCulture),
            ProblemType = ev.Problem?.ProblemType.ToString(CultureInfo.InvariantCulture)
        };
    }

}
