/*
 * Keeps a database-backed queue of referrals that are waiting to be synced to two targets, MidaTo
 * and a clinical system, and tracks each one's status. CacheReferralAsync adds a row with status
 * "pending". UpdateSyncStatusAsync sets the per-target flags and moves the row to "partial" or
 * "completed". RecordFailureAsync counts attempts and marks the row "failed" once it reaches a
 * limit, and RetryFailedReferralsAsync can put failed rows back to "pending".
 * CleanupOldReferralsAsync deletes rows that completed long enough ago. The status strings are the
 * shared state: every query filters on them, so they must be spelled the same everywhere.
 */
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Data;
using VelraTix.Services.Interfaces;
using VelraTix.SharedLibrary.MidaTo.Models;
using Listing = VelraTix.SharedLibrary.MidaTo.Models.Listing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace VelraTix.Services.Implementation;

public partial class PendingReferralService : IPendingReferralService
{
    private readonly ILogger<PendingReferralService> _logger;
    /// <summary>
    /// Each method opens its own short-lived context from this factory and disposes it before
    /// returning, so entities handed back are no longer tracked and later edits to them are not
    /// saved.
    /// </summary>
    private readonly IDbContextFactory<VelraTixDbContext> _dbContextFactory;

    public PendingReferralService(
        ILogger<PendingReferralService> logger,
        IDbContextFactory<VelraTixDbContext> dbContextFactory
    )
    {
        _logger = logger;
        _dbContextFactory = dbContextFactory;
    }

    /// <summary>
    /// Stores one snapshot of a referral with every input serialized to JSON. The new row starts
    /// with status "pending", zero attempts and priority 0. It returns the saved entity, whose Id
    /// the database sets during SaveChangesAsync.
    /// </summary>
    public async Task<PendingReferral> CacheReferralAsync(
        Listing listing,
        List<ReferralAnswerData> answers,
        string? userEmail,
        List<SnomedCode> snomedCodes,
        string? patientNhsNumber,
        string? userIdentifier,
        string organizationId,
        bool aiQuickFillUsed = false)
    {
        await using var context = _dbContextFactory.CreateDbContext();

        _logger.LogInformation(
            "[PendingReferralService::CacheReferralAsync] Caching referral for listing {ListingId}, patient {PatientId}",
            listing.Id,
            patientNhsNumber);

        // CustomReferralChoicesJson skips answers whose Value is null or empty. Each key is the
        // answer's index in the full list plus its label, so answers [A with empty value, B "yes"]
        // give the key "1) B". Each value is DisplayValue, or Value when DisplayValue is null.
        var pendingReferral = new PendingReferral
        {
            ListingId = listing.Id,
            PatientNhsNumber = patientNhsNumber,
            UserIdentifier = userIdentifier,
            OrganizationId = organizationId,
            UserEmail = userEmail,
            AiQuickFillUsed = aiQuickFillUsed,
            Status = "pending",
            SyncPriority = 0,
            AttemptCount = 0,
            CreatedAt = DateTime.UtcNow,
            UpdatedAt = DateTime.UtcNow,

            // Serialize data
            ReferralDataJson = JsonConvert.SerializeObject(answers),
            CustomReferralChoicesJson = JsonConvert.SerializeObject(
                answers
                    .Where(a => !string.IsNullOrEmpty(a.Value))
                    .ToDictionary(
                        a => $"{answers.IndexOf(a)}) {a.Label}",
                        a => a.DisplayValue ?? a.Value
                    )
            ),
            SnomedCodesJson = JsonConvert.SerializeObject(snomedCodes),
            OriginalListingDataJson = JsonConvert.SerializeObject(listing)
        };

        context.PendingReferrals.Add(pendingReferral);
        // The Id used in the log below is only filled in after this save.
        await context.SaveChangesAsync();

        _logger.LogInformation(
            "[PendingReferralService::CacheReferralAsync] Successfully cached referral with ID {ReferralId}",
            pendingReferral.Id);

        return pendingReferral;
    }

    /// <summary>
    /// Returns how many rows have status "pending" or "partial", the same count
    /// GetPendingReferralsCountAsync returns. The two availability flags only show up in the log
    /// line.
    /// </summary>
    public async Task<int> SyncPendingReferralsAsync(bool isMidaToAvailable, bool isClinicalSystemAvailable)
    {
        _logger.LogInformation(
            "[PendingReferralService::SyncPendingReferralsAsync] Checking for pending referrals - MidaTo: {MidaTo}, Clinical: {Clinical}",
            isMidaToAvailable,
            isClinicalSystemAvailable);

        await using var context = _dbContextFactory.CreateDbContext();

        var pendingCount = await context.PendingReferrals
            .Where(pr => pr.Status == "pending" || pr.Status == "partial")
            .CountAsync();

        _logger.LogInformation(
            "[PendingReferralService::SyncPendingReferralsAsync] Found {Count} pending referrals",
            pendingCount);

        return pendingCount;
    }

    public async Task<List<PendingReferral>> GetPendingReferralsAsync()
    {
        await using var context = _dbContextFactory.CreateDbContext();

        // Rows with a lower SyncPriority come first, and rows with equal priority come oldest
        // first. "partial" rows are included so that the target still missing can be synced.
        return await context.PendingReferrals
            .Where(pr => pr.Status == "pending" || pr.Status == "partial")
            .OrderBy(pr => pr.SyncPriority)
            .ThenBy(pr => pr.CreatedAt)
            .ToListAsync();
    }

    public async Task<int> GetPendingReferralsCountAsync()
    {
        await using var context = _dbContextFactory.CreateDbContext();

        return await context.PendingReferrals
            .Where(pr => pr.Status == "pending" || pr.Status == "partial")
            .CountAsync();
    }

    /// <summary>
    /// Resets failed rows to "pending" only while AttemptCount is below maxRetries. AttemptCount is
    /// not reset, so it keeps counting across retries. For example, a row marked failed at 5
    /// attempts is not picked up here when maxRetries is 3.
    /// </summary>
    public async Task<int> RetryFailedReferralsAsync(int maxRetries = 3)
    {
        await using var context = _dbContextFactory.CreateDbContext();

        var failedReferrals = await context.PendingReferrals
            .Where(pr => pr.Status == "failed" && pr.AttemptCount < maxRetries)
            .ToListAsync();

        foreach (var referral in failedReferrals)
        {
            referral.Status = "pending";
            referral.LastError = null;
            referral.UpdatedAt = DateTime.UtcNow;
        }

        // A single save commits every status reset together. It runs even when the list is empty,
        // and in that case it returns 0.
        await context.SaveChangesAsync();

        _logger.LogInformation(
            "[PendingReferralService::RetryFailedReferralsAsync] Reset {Count} failed referrals for retry",
            failedReferrals.Count);

        return failedReferrals.Count;
    }

    /// <summary>
    /// Deletes only rows with status "completed" whose CompletedAt is earlier than now minus
    /// olderThanDays. The default of 30 removes rows completed more than 30 days ago. It returns
    /// how many rows were removed.
    /// </summary>
    public async Task<int> CleanupOldReferralsAsync(int olderThanDays = 30)
    {
        await using var context = _dbContextFactory.CreateDbContext();

        var cutoffDate = DateTime.UtcNow.AddDays(-olderThanDays);

        var oldReferrals = await context.PendingReferrals
            .Where(pr => pr.Status == "completed" && pr.CompletedAt < cutoffDate)
            .ToListAsync();

        context.PendingReferrals.RemoveRange(oldReferrals);
        await context.SaveChangesAsync();

        _logger.LogInformation(
            "[PendingReferralService::CleanupOldReferralsAsync] Cleaned up {Count} old completed referrals",
            oldReferrals.Count);

        return oldReferrals.Count;
    }

    /// <summary>
    /// Flags passed as null or false leave the stored flags as they were, so a sync flag can only
    /// be set and never cleared here. When neither target is marked synced afterward, Status is
    /// left unchanged.
    /// </summary>
    public async Task<PendingReferral?> UpdateSyncStatusAsync(
        int pendingReferralId,
        bool? midaToSynced = null,
        bool? clinicalSystemSynced = null,
        string? clientRecordJson = null)
    {
        await using var context = _dbContextFactory.CreateDbContext();

        var pendingReferral = await context.PendingReferrals.FindAsync(pendingReferralId);
        if (pendingReferral == null)
        {
            // The return type is nullable, but a missing Id throws here instead of returning null.
            throw new InvalidOperationException($"Pending referral with ID {pendingReferralId} not found");
        }

        // Update sync flags and store ClientRecord if provided
        if (midaToSynced == true)
        {
            pendingReferral.MidaToSynced = true;
            pendingReferral.MidaToSyncedAt = DateTime.UtcNow;

            // The ClientRecord JSON is saved only together with a MidaTo success, and a null or
            // empty value keeps any record already stored.
            if (!string.IsNullOrEmpty(clientRecordJson))
            {
                pendingReferral.MidaToClientRecordJson = clientRecordJson;
            }

            _logger.LogInformation(
                "[PendingReferralService::UpdateSyncStatusAsync] Marked MidaTo as synced for referral {ReferralId}",
                pendingReferralId);
        }

        if (clinicalSystemSynced == true)
        {
            pendingReferral.ClinicalSystemSynced = true;
            pendingReferral.ClinicalSystemSyncedAt = DateTime.UtcNow;

            _logger.LogInformation(
                "[PendingReferralService::UpdateSyncStatusAsync] Marked Clinical System as synced for referral {ReferralId}",
                pendingReferralId);
        }

        // Update status based on sync state
        if (pendingReferral.MidaToSynced && pendingReferral.ClinicalSystemSynced)
        {
            // Completion needs both flags. The flags may have been set by this call or by earlier
            // ones, so the second target to succeed is the one that completes the row.
            pendingReferral.Status = "completed";
            pendingReferral.CompletedAt = DateTime.UtcNow;

            _logger.LogInformation(
                "[PendingReferralService::UpdateSyncStatusAsync] Referral {ReferralId} fully synced to both systems",
                pendingReferralId);
        }
        else if (pendingReferral.MidaToSynced || pendingReferral.ClinicalSystemSynced)
        {
            pendingReferral.Status = "partial";

            _logger.LogInformation(
                "[PendingReferralService::UpdateSyncStatusAsync] Referral {ReferralId} partially synced",
                pendingReferralId);
        }

        pendingReferral.UpdatedAt = DateTime.UtcNow;

        await context.SaveChangesAsync();

        return pendingReferral;
    }

    /// <summary>
    /// Records one failed sync attempt. It increments AttemptCount, stores the error text and marks
    /// the row "failed" once the count reaches maxRetries. With the default of 5, the fifth failure
    /// sets "failed", and attempts one to four leave Status as it was.
    /// </summary>
    public async Task<PendingReferral?> RecordFailureAsync(
        int pendingReferralId,
        string errorMessage,
        int maxRetries = 5)
    {
        await using var context = _dbContextFactory.CreateDbContext();

        var pendingReferral = await context.PendingReferrals.FindAsync(pendingReferralId);
        if (pendingReferral == null)
        {
            throw new InvalidOperationException($"Pending referral with ID {pendingReferralId} not found");
        }

        // The attempt counter is incremented before the limit check, so the attempt being recorded
        // counts toward maxRetries.
        pendingReferral.AttemptCount++;
        pendingReferral.AttemptedAt = DateTime.UtcNow;
        pendingReferral.LastError = errorMessage;
        pendingReferral.UpdatedAt = DateTime.UtcNow;

        if (pendingReferral.AttemptCount >= maxRetries)
        {
            pendingReferral.Status = "failed";

            _logger.LogWarning(
                "[PendingReferralService::RecordFailureAsync] Referral {ReferralId} marked as failed after {AttemptCount} attempts",
                pendingReferralId,
                pendingReferral.AttemptCount);
        }
        else
        {
            _logger.LogInformation(
                "[PendingReferralService::RecordFailureAsync] Recorded failure for referral {ReferralId} - attempt {AttemptCount}/{MaxRetries}",
                pendingReferralId,
                pendingReferral.AttemptCount,
                maxRetries);
        }

        // All attempt fields and any status change are written in this one save.
        await context.SaveChangesAsync();

        return pendingReferral;
    }
}
