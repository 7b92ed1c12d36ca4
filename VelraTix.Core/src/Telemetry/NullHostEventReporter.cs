/*
 * Implements IHostEventReporter with empty methods, so callers can report events and update
 * context without any output or stored state.
 */
using VelraTix.Core.Enums;

namespace VelraTix.Core.Telemetry;

/// <summary>
/// Discards host events.
/// </summary>
public sealed class NullHostEventReporter : IHostEventReporter
{
    /// <summary>
    /// Shared instance; the type holds no state.
    /// </summary>
    public static readonly NullHostEventReporter Instance = new();

    public void Report(
        string eventType,
        string outcome,
        string reasonCode,
        long? durationMs = null,
        int? count = null,
        ClinicalSystem? clinicalSystem = null)
    {
    }

    public void UpdateContext(string? organisationId, string? odsCode, ClinicalSystem clinicalSystem)
    {
    }
}
