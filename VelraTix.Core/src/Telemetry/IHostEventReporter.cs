/*
 * Reports host events with string outcome and reason codes; UpdateContext sets organisation and
 * system details.
 */
using VelraTix.Core.Enums;

namespace VelraTix.Core.Telemetry;

public interface IHostEventReporter
{
    /// <summary>
    /// Duration, count and clinical system are optional and default to null.
    /// </summary>
    void Report(
        string eventType,
        string outcome,
        string reasonCode,
        long? durationMs = null,
        int? count = null,
        ClinicalSystem? clinicalSystem = null);

    void UpdateContext(
        string? organisationId,
        string? odsCode,
        ClinicalSystem clinicalSystem);
}
