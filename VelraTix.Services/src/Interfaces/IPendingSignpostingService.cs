using VelraTix.Core.Enums;
using VelraTix.Core.Models.OfflineReferral;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Service for caching and syncing pending signposting submissions.
/// Ensures signposting data is preserved when offline and synced when connectivity is restored.
/// </summary>
public interface IPendingSignpostingService
{
    /// <summary>
    /// Caches a signposting submission locally.
    /// Called when user submits signposting while offline.
    /// </summary>
    Task<PendingSignposting> CacheSignpostingAsync(
        string email,
        string firstName,
        string lastName,
        string nhsNumber,
        string postcode,
        string message,
        List<int> listingIds,
        bool sendReminder,
        List<string> snomedCodes,
        ClinicalSystem clinicalSystem,
        string userEmail,
        string userIdentifier,
        string organizationId);

    /// <summary>
    /// Syncs all pending signposting submissions.
    /// Call this when connectivity is restored.
    /// </summary>
    /// <returns>Number of signposting submissions successfully synced.</returns>
    Task<int> SyncPendingSignpostingsAsync();

    /// <summary>
    /// Gets all pending (unsynced) signposting submissions from the cache.
    /// </summary>
    Task<List<PendingSignposting>> GetPendingSignpostingsAsync();

    /// <summary>
    /// Gets the count of pending signposting submissions awaiting sync.
    /// </summary>
    Task<int> GetPendingCountAsync();

    /// <summary>
    /// Updates the sync status of a pending signposting submission.
    /// </summary>
    Task UpdateSyncStatusAsync(
        int pendingSignpostingId,
        bool? midaToSynced = null,
        bool? clinicalSystemSynced = null,
        string? clientRecordId = null,
        string? clientRecordTitle = null,
        DateTime? clientRecordDate = null,
        string? error = null);

    /// <summary>
    /// Marks a pending signposting submission as completed and moves it to CompletedSignpostings table.
    /// </summary>
    Task<CompletedSignposting> CompleteSignpostingAsync(
        int pendingSignpostingId,
        string clientRecordId,
        bool midaToSynced,
        bool clinicalSystemSynced);

    /// <summary>
    /// Cleans up old completed signpostings to manage local storage.
    /// </summary>
    Task<int> CleanupOldCompletedSignpostingsAsync(int olderThanDays = 30);
}
