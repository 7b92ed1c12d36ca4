/*
 * Stores a patient signposting request as a row in PendingSignpostings, tracks whether it has
 * synced to the MidaTo side and to the clinical system, and later moves it to
 * CompletedSignpostings. Rows start as "pending". UpdateSyncStatusAsync sets the two sync flags
 * and moves the status to "partial" or "completed". CompleteSignpostingAsync replaces the pending
 * row with a trimmed completed record, and CleanupOldCompletedSignpostingsAsync deletes completed
 * records by age. Each method creates and disposes its own context from the factory, so no tracked
 * entities carry over between calls and rows are found again by Id.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Data;
using VelraTix.Services.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace VelraTix.Services.Implementation
{
    /// <summary>
    /// Service for caching signposting operations and tracking sync status for offline support.
    /// Stores signposting data locally when offline and syncs when connection is restored.
    /// </summary>
    public class PendingSignpostingService : IPendingSignpostingService
    {
        private readonly ILogger<PendingSignpostingService> _logger;
        /// <summary>
        /// Used to create a fresh context in every method instead of keeping one context for the
        /// life of the service.
        /// </summary>
        private readonly IDbContextFactory<VelraTixDbContext> _dbContextFactory;

        public PendingSignpostingService(
            ILogger<PendingSignpostingService> logger,
            IDbContextFactory<VelraTixDbContext> dbContextFactory)
        {
            _logger = logger;
            _dbContextFactory = dbContextFactory;
        }

        public async Task<PendingSignposting> CacheSignpostingAsync(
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
            string organizationId)
        {
            using var context = _dbContextFactory.CreateDbContext();

            // The join runs before anything is saved, so listingIds must not be null or the call
            // throws and nothing is cached.
            _logger.LogInformation(
                "[PendingSignpostingService::CacheSignpostingAsync] Caching signposting for patient {PatientId}, listings: {ListingIds}",
                nhsNumber, string.Join(",", listingIds));

            // Listing ids and SNOMED codes are stored as JSON text, and the clinical system as its
            // enum name. Every row created here starts with priority 0 and no attempts.
            var pendingSignposting = new PendingSignposting
            {
                PatientEmail = email,
                PatientFirstName = firstName,
                PatientLastName = lastName,
                PatientNhsNumber = nhsNumber,
                PatientPostcode = postcode,
                Message = message,
                ListingIdsJson = JsonConvert.SerializeObject(listingIds),
                SendReminder = sendReminder,
                SnomedCodesJson = JsonConvert.SerializeObject(snomedCodes),
                ClinicalSystem = clinicalSystem.ToString(),
                UserEmail = userEmail,
                UserIdentifier = userIdentifier,
                OrganizationId = organizationId,
                Status = "pending",
                SyncPriority = 0,
                AttemptCount = 0,
                CreatedAt = DateTime.UtcNow,
                UpdatedAt = DateTime.UtcNow
            };

            context.PendingSignpostings.Add(pendingSignposting);
            await context.SaveChangesAsync();

            // Logged after the save so the Id shown is the value the save wrote back to the
            // entity.
            _logger.LogInformation(
                "[PendingSignpostingService::CacheSignpostingAsync] Successfully cached signposting with ID {SignpostingId}",
                pendingSignposting.Id);

            return pendingSignposting;
        }

        public async Task<int> SyncPendingSignpostingsAsync()
        {
            _logger.LogInformation("[PendingSignpostingService::SyncPendingSignpostingsAsync] Checking for pending signpostings");

            using var context = _dbContextFactory.CreateDbContext();

            // Despite the method name, this only counts rows whose status is "pending" or
            // "partial". It changes no row and returns the same number as GetPendingCountAsync.
            var pendingCount = await context.PendingSignpostings
                .Where(ps => ps.Status == "pending" || ps.Status == "partial")
                .CountAsync();

            _logger.LogInformation(
                "[PendingSignpostingService::SyncPendingSignpostingsAsync] Found {Count} pending signpostings",
                pendingCount);

            return pendingCount;
        }

        public async Task<List<PendingSignposting>> GetPendingSignpostingsAsync()
        {
            using var context = _dbContextFactory.CreateDbContext();

            // Lowest SyncPriority first, then oldest first. For example, two priority-0 rows
            // created at 09:00 and 10:00 come back with the 09:00 row first. Rows marked
            // "completed" are left out.
            return await context.PendingSignpostings
                .Where(ps => ps.Status == "pending" || ps.Status == "partial")
                .OrderBy(ps => ps.SyncPriority)
                .ThenBy(ps => ps.CreatedAt)
                .ToListAsync();
        }

        public async Task<int> GetPendingCountAsync()
        {
            using var context = _dbContextFactory.CreateDbContext();

            return await context.PendingSignpostings
                .Where(ps => ps.Status == "pending" || ps.Status == "partial")
                .CountAsync();
        }

        public async Task<CompletedSignposting> CompleteSignpostingAsync(
            int pendingSignpostingId,
            string clientRecordId,
            bool midaToSynced,
            bool clinicalSystemSynced)
        {
            using var context = _dbContextFactory.CreateDbContext();

            // A missing Id throws here, unlike UpdateSyncStatusAsync, which only logs and returns.
            var pending = await context.PendingSignpostings.FirstOrDefaultAsync(ps => ps.Id == pendingSignpostingId)
                ?? throw new InvalidOperationException($"Pending signposting with ID {pendingSignpostingId} not found");

            // Only the NHS number, listing JSON, user and organisation are carried over. The sync
            // flags and record id come from the arguments, not from the pending row.
            var completed = new CompletedSignposting
            {
                PatientNhsNumber = pending.PatientNhsNumber,
                ListingIdsJson = pending.ListingIdsJson,
                UserIdentifier = pending.UserIdentifier,
                OrganizationId = pending.OrganizationId,
                CompletedAt = DateTime.UtcNow,
                MidaToSynced = midaToSynced,
                ClinicalSystemSynced = clinicalSystemSynced,
                ClientRecordId = clientRecordId,
                CreatedAt = DateTime.UtcNow,
                UpdatedAt = DateTime.UtcNow
            };

            context.CompletedSignpostings.Add(completed);
            context.PendingSignpostings.Remove(pending);
            // The insert and the delete go out in one SaveChanges, so with a relational provider
            // they commit or fail together.
            await context.SaveChangesAsync();

            _logger.LogInformation(
                "[PendingSignpostingService::CompleteSignpostingAsync] Completed signposting {SignpostingId}",
                pendingSignpostingId);

            return completed;
        }

        public async Task UpdateSyncStatusAsync(
            int pendingSignpostingId,
            bool? midaToSynced = null,
            bool? clinicalSystemSynced = null,
            string? clientRecordId = null,
            string? clientRecordTitle = null,
            DateTime? clientRecordDate = null,
            string? error = null)
        {
            using var context = _dbContextFactory.CreateDbContext();

            var pending = await context.PendingSignpostings.FirstOrDefaultAsync(ps => ps.Id == pendingSignpostingId);
            if (pending == null)
            {
                _logger.LogWarning("[PendingSignpostingService::UpdateSyncStatusAsync] Pending signposting {SignpostingId} not found", pendingSignpostingId);
                return;
            }

            // A null argument leaves the stored flag unchanged. Passing false clears the flag but
            // keeps any earlier synced-at time.
            if (midaToSynced.HasValue)
            {
                pending.MidaToSynced = midaToSynced.Value;
                if (midaToSynced.Value)
                {
                    pending.MidaToSyncedAt = DateTime.UtcNow;
                }
            }

            if (clinicalSystemSynced.HasValue)
            {
                pending.ClinicalSystemSynced = clinicalSystemSynced.Value;
                if (clinicalSystemSynced.Value)
                {
                    pending.ClinicalSystemSyncedAt = DateTime.UtcNow;
                }
            }

            // Null or empty strings are ignored, so this method cannot clear a stored record id or
            // title.
            if (!string.IsNullOrEmpty(clientRecordId))
                pending.ClientRecordId = clientRecordId;

            if (!string.IsNullOrEmpty(clientRecordTitle))
                pending.ClientRecordTitle = clientRecordTitle;

            if (clientRecordDate.HasValue)
                pending.ClientRecordDate = clientRecordDate.Value;

            // Any non-empty error counts as one more attempt and records when it happened. The
            // flags set in the same call still apply.
            if (!string.IsNullOrEmpty(error))
            {
                pending.LastError = error;
                pending.AttemptCount++;
                pending.AttemptedAt = DateTime.UtcNow;
            }

            // Update status
            if (pending.MidaToSynced && pending.ClinicalSystemSynced)
            {
                pending.Status = "completed";
                pending.CompletedAt = DateTime.UtcNow;
            }
            else if (pending.MidaToSynced || pending.ClinicalSystemSynced)
            {
                pending.Status = "partial";
            }

            pending.UpdatedAt = DateTime.UtcNow;
            await context.SaveChangesAsync();

            _logger.LogInformation(
                "[PendingSignpostingService::UpdateSyncStatusAsync] Updated signposting {SignpostingId} - MidaTo: {MidaTo}, Clinical: {Clinical}, Status: {Status}",
                pendingSignpostingId, pending.MidaToSynced, pending.ClinicalSystemSynced, pending.Status);
        }

        public async Task<int> CleanupOldCompletedSignpostingsAsync(int olderThanDays = 30)
        {
            using var context = _dbContextFactory.CreateDbContext();

            // Rows strictly older than the cutoff are removed. With the default of 30 days, a
            // record completed 31 days ago goes and one completed 29 days ago stays. With 0, every
            // record completed before now goes.
            var cutoffDate = DateTime.UtcNow.AddDays(-olderThanDays);
            var oldSignpostings = await context.CompletedSignpostings
                .Where(cs => cs.CompletedAt < cutoffDate)
                .ToListAsync();

            // When nothing qualifies, the save and the log are skipped and 0 is returned.
            if (oldSignpostings.Any())
            {
                context.CompletedSignpostings.RemoveRange(oldSignpostings);
                await context.SaveChangesAsync();

                _logger.LogInformation(
                    "[PendingSignpostingService::CleanupOldCompletedSignpostingsAsync] Cleaned up {Count} old completed signpostings",
                    oldSignpostings.Count);
            }

            return oldSignpostings.Count;
        }
    }
}
