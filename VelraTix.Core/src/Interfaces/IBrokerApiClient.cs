using VelraTix.Core.Models.Broker;

namespace VelraTix.Core.Interfaces;

/// <summary>
/// The HTTP broker: heartbeats, pending file-backs and push messages, their results, host events,
/// log uploads, relay results and EHR batches. Each call answers false/null when the broker
/// cannot be reached rather than throwing.
/// </summary>
public interface IBrokerApiClient
{
    Task<HeartbeatResponse?> SendHeartbeatAsync(HeartbeatRequest request, CancellationToken cancellationToken = default);

    Task<bool> SendOfflineAsync(string machineId, CancellationToken cancellationToken = default);

    Task<PendingFileBacksResponse?> GetPendingFileBacksAsync(string machineId, CancellationToken cancellationToken = default);

    Task<PendingMessagesResponse?> GetPendingMessagesAsync(string machineId, CancellationToken cancellationToken = default);

    Task<bool> AckFileBackAsync(string requestId, CancellationToken cancellationToken = default);

    Task<bool> ReportFileBackResultAsync(FileBackResultReport report, CancellationToken cancellationToken = default);

    Task<bool> ReportAppointmentSlotsAsync(AppointmentSlotsResultReport report, CancellationToken cancellationToken = default);

    Task<bool> ReportSystmOneDiaryAsync(SystmOneDiaryResultReport report, CancellationToken cancellationToken = default);

    Task<HostEventBatchResult> PostHostEventsAsync(IReadOnlyList<HostEvent> events, CancellationToken cancellationToken = default);

    Task<LogUploadUrlResponse?> GetLogUploadUrlAsync(LogUploadUrlRequest request, CancellationToken cancellationToken = default);

    Task<bool> AckLogUploadAsync(string requestId, bool success, string? errorMessage, CancellationToken cancellationToken = default);

    Task<bool> ReportBatchErrorAsync(string batchId, BatchErrorReport report, CancellationToken cancellationToken = default);

    Task<BatchInsightsResponse?> PostBatchInsightsAsync<TPayload>(IReadOnlyList<TPayload> payloads, CancellationToken cancellationToken = default);
}
