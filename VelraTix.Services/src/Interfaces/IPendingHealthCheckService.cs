using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Service for caching and syncing pending health check submissions.
/// Ensures health check data is preserved when offline and synced when connectivity is restored.
/// Primary path: online POST from UI → this cache is only used for deferred MidaTo retry if that POST failed.
/// </summary>
public interface IPendingHealthCheckService
{
    /// <summary>
    /// Caches a health check locally for pending MidaTo sync (not the primary online submission path).
    /// </summary>
    Task<PendingHealthCheck> CacheHealthCheckAsync(
        HealthCheckItem healthCheckItem,
        bool saveToPatientRecord = false);

    /// <summary>
    /// Gets all pending (unsynced) health checks from the cache.
    /// </summary>
    Task<List<PendingHealthCheck>> GetPendingHealthChecksAsync();

    /// <summary>
    /// Gets the count of pending health checks awaiting sync.
    /// </summary>
    Task<int> GetPendingHealthChecksCountAsync();

    /// <summary>
    /// Updates the sync status of a pending health check.
    /// </summary>
    Task<PendingHealthCheck?> UpdateSyncStatusAsync(
        int healthCheckId,
        bool? midaToSynced = null,
        string? healthCheckIdFromApi = null);

    /// <summary>
    /// Marks a pending health check as completed and deletes it from the cache.
    /// </summary>
    Task CompleteHealthCheckAsync(int pendingHealthCheckId, string healthCheckIdFromApi);

    /// <summary>
    /// Records a failed sync attempt for a pending health check.
    /// </summary>
    Task<PendingHealthCheck?> RecordFailureAsync(
        int healthCheckId,
        string errorMessage,
        int maxRetries = 5);

    /// <summary>
    /// Cleans up old completed health checks to manage local storage.
    /// </summary>
    Task<int> CleanupOldHealthChecksAsync(int olderThanDays = 7);
}
