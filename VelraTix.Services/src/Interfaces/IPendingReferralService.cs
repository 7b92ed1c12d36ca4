using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.SharedLibrary.MidaTo.Models;
using Listing = VelraTix.SharedLibrary.MidaTo.Models.Listing;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Service for caching and syncing pending referrals.
/// Ensures referral data is preserved when offline and synced when connectivity is restored.
/// </summary>
public interface IPendingReferralService
{
    /// <summary>
    /// Caches a referral locally for later sync.
    /// Called when user submits a referral while offline.
    /// </summary>
    Task<PendingReferral> CacheReferralAsync(
        Listing listing,
        List<ReferralAnswerData> answers,
        string userEmail,
        List<SnomedCode> snomedCodes,
        string patientNhsNumber,
        string userIdentifier,
        string organizationId,
        bool aiQuickFillUsed = false);

    /// <summary>
    /// Syncs all pending referrals that haven't been synced to MidaTo.
    /// Call this when connectivity is restored.
    /// </summary>
    /// <param name="isMidaToAvailable">Whether MidaTo is reachable.</param>
    /// <param name="isClinicalSystemAvailable">Whether clinical system is
    /// reachable.</param>
    /// <returns>Number of referrals successfully synced.</returns>
    Task<int> SyncPendingReferralsAsync(
        bool isMidaToAvailable,
        bool isClinicalSystemAvailable);

    /// <summary>
    /// Gets all pending (unsynced) referrals from the cache.
    /// </summary>
    Task<List<PendingReferral>> GetPendingReferralsAsync();

    /// <summary>
    /// Gets the count of pending referrals awaiting sync.
    /// </summary>
    Task<int> GetPendingReferralsCountAsync();

    /// <summary>
    /// Marks a pending referral as completed and moves it to CompletedReferrals table.
    /// </summary>
    Task<CompletedReferral> CompleteReferralAsync(
        int pendingReferralId,
        ClientRecord clientRecord,
        bool clinicalSystemSynced);

    /// <summary>
    /// Re-attempts to sync referrals that previously failed.
    /// Limits retries to avoid infinite retry loops.
    /// </summary>
    Task<int> RetryFailedReferralsAsync(int maxRetries = 3);

    /// <summary>
    /// Cleans up old completed referrals to manage local storage.
    /// </summary>
    Task<int> CleanupOldReferralsAsync(int olderThanDays = 30);

    /// <summary>
    /// Updates the sync status of a pending referral.
    /// </summary>
    Task<PendingReferral?> UpdateSyncStatusAsync(
        int pendingReferralId,
        bool? midaToSynced = null,
        bool? clinicalSystemSynced = null,
        string? clientRecordJson = null);

    /// <summary>
    /// Records a failed sync attempt for a pending referral.
    /// </summary>
    Task<PendingReferral?> RecordFailureAsync(
        int pendingReferralId,
        string errorMessage,
        int maxRetries = 5);
}
