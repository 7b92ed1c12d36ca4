/*
 * Turns the diagnostic snapshot settings in IConfiguration into on/off decisions and a bounded
 * minimum capture interval.
 */
using System.Globalization;
using Microsoft.Extensions.Configuration;

namespace VelraTix.Configuration;

/// <summary>
/// Configuration policy for the disabled-by-default diagnostic snapshot.
/// </summary>
internal static class DiagnosticSnapshotFeatureGate
{
    internal const string EnabledKey = "FeatureFlags:EnableDiagnosticSnapshots";
    internal const string SuppressImagesKey = "FeatureFlags:SuppressDiagnosticSnapshotImages";
    internal const string SuppressOcrKey = "FeatureFlags:SuppressDiagnosticSnapshotOcr";
    internal const string MinimumIntervalSecondsKey = "Diagnostics:MinimumIntervalSeconds";

    private static readonly TimeSpan MaximumInterval = TimeSpan.FromHours(1);

    /// <summary>
    /// A missing key reads as false, so snapshots stay off until the flag is set. The two suppress
    /// flags below are read the same way and then inverted, so by default images and OCR text are
    /// included.
    /// </summary>
    public static bool IsEnabled(IConfiguration configuration) =>
        configuration.GetValue<bool>(EnabledKey);

    public static bool IncludeWindowImages(IConfiguration configuration) =>
        !configuration.GetValue<bool>(SuppressImagesKey);

    public static bool IncludeOcrText(IConfiguration configuration) =>
        !configuration.GetValue<bool>(SuppressOcrKey);

    public static bool TryGetMinimumInterval(IConfiguration configuration, out TimeSpan interval)
    {
        interval = default;

        // Accepts only a positive invariant-culture integer. A missing, non-numeric, zero or
        // negative value returns false, with interval left at zero.
        if (!int.TryParse(
            configuration[MinimumIntervalSecondsKey],
            NumberStyles.Integer,
            CultureInfo.InvariantCulture,
            out var seconds) || seconds <= 0)
        {
            return false;
        }

        var candidate = TimeSpan.FromSeconds(seconds);
        // Values over one hour are rejected, not clamped: 3601 returns false, while 3600 returns a
        // one-hour interval.
        if (candidate > MaximumInterval)
        {
            return false;
        }

        interval = candidate;
        return true;
    }
}
