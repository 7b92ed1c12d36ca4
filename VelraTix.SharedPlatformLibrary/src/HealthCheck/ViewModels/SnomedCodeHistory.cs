using VelraTix.Core.Models;

namespace VelraTix.SharedPlatformLibrary.HealthCheck.ViewModels;

/// <summary>
/// The patient's most recent coding for a field: whether there is any, the coded entry, its date
/// and the line shown under the field.
/// </summary>
public sealed record SnomedCodeHistory(bool HasHistory, SnomedCode? Source, DateTime? Date, string Display)
{
    public static SnomedCodeHistory NoHistory() => new(false, null, null, string.Empty);
}
