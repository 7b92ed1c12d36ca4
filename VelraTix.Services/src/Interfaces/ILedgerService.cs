namespace VelraTix.Services.Interfaces;

/// <summary>
/// Interface for the Observability Ledger service.
/// Tracks lifecycle events for any capability within VelraTix.
/// </summary>
public interface ILedgerService
{
    /// <summary>
    /// Starts a new ledger flow.
    /// </summary>
    /// <returns>FlowId if successful, null if failed.</returns>
    Task<string?> StartFlowAsync(
        string? patientIdHash,
        string clinicianId,
        string machineId,
        string machineName,
        string velratixVersion,
        string sourceSystem,
        CancellationToken ct = default);

    /// <summary>
    /// Ingests an event into the ledger.
    /// </summary>
    /// <returns>True if successful, false if failed.</returns>
    Task<bool> IngestEventAsync(
        string flowId,
        string sourceComponent,
        string stateCode,
        string eventCode,
        string status,
        string? outcomeCode = null,
        int attemptNo = 1,
        Dictionary<string, object>? metadata = null,
        Dictionary<string, string>? externalRefs = null,
        LedgerPayload? payload = null,
        CancellationToken ct = default);

    /// <summary>
    /// Convenience method to ingest event without awaiting (fire-and-forget).
    /// </summary>
    void IngestEvent(
        string flowId,
        string sourceComponent,
        string stateCode,
        string eventCode,
        string status,
        string? outcomeCode = null,
        int attemptNo = 1,
        Dictionary<string, object>? metadata = null,
        Dictionary<string, string>? externalRefs = null,
        LedgerPayload? payload = null);
}
