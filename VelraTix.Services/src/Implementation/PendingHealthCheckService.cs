/*
 * Keeps a local queue of health checks waiting to be sent on, stored as PendingHealthCheck rows
 * with a text SyncStatus such as "pending", "partial" or "failed". CacheHealthCheckAsync inserts
 * or updates a row from a HealthCheckItem and stores its nested sections as JSON text. The two
 * read methods report the pending and partial rows, oldest first. UpdateSyncStatusAsync and
 * CompleteHealthCheckAsync delete a row once it has been sent, and RecordFailureAsync counts
 * attempts until the row is marked failed. CleanupOldHealthChecksAsync purges failed rows left
 * untouched for some days. Each method creates and disposes its own context, so returned entities
 * are no longer tracked once the method ends.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Text.Json;
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Data;
using VelraTix.Services.Interfaces;

namespace VelraTix.Services.Implementation;

public class PendingHealthCheckService : IPendingHealthCheckService
{
    private readonly ILogger<PendingHealthCheckService> _logger;
    /// <summary>
    /// Each method asks this factory for a fresh context and disposes it before returning, so no
    /// change tracking carries over from one call to the next.
    /// </summary>
    private readonly IDbContextFactory<VelraTixDbContext> _dbContextFactory;

    public PendingHealthCheckService(
        ILogger<PendingHealthCheckService> logger,
        IDbContextFactory<VelraTixDbContext> dbContextFactory)
    {
        _logger = logger;
        _dbContextFactory = dbContextFactory;
    }

    public async Task<PendingHealthCheck> CacheHealthCheckAsync(HealthCheckItem healthCheckItem, bool saveToPatientRecord = false)
    {
        using var context = _dbContextFactory.CreateDbContext();

        _logger.LogInformation("[PendingHealthCheckService::CacheHealthCheckAsync] Caching health check for NHS number {NhsNumber}",
            healthCheckItem.PatientNHSNumber);

        // Check if health check already exists (by DBId if available, otherwise by NHS number + date)
        PendingHealthCheck? existingPendingHealthCheck = null;

        // A null or empty DBId skips this lookup. Rows whose SyncStatus is "completed" are ignored
        // here and in the fallback, so a health check that matches only a completed row gets a new
        // row.
        if (!string.IsNullOrEmpty(healthCheckItem.DBId))
        {
            existingPendingHealthCheck = await context.PendingHealthChecks
                .FirstOrDefaultAsync(h => h.DBId == healthCheckItem.DBId && h.SyncStatus != "completed");
        }

        if (existingPendingHealthCheck == null)
        {
            // The fallback also runs when a DBId was given but matched nothing. For example, an
            // item with DBId "x" and no row holding "x" will update an earlier row with the same
            // NHS number and exact DateStarted, and that row then takes DBId "x".
            existingPendingHealthCheck = await context.PendingHealthChecks
                .FirstOrDefaultAsync(h =>
                    h.PatientNHSNumber == healthCheckItem.PatientNHSNumber &&
                    h.DateStarted == healthCheckItem.DateStarted &&
                    h.SyncStatus != "completed");
        }

        // Serialize nested objects to JSON
        string? invitesJson = healthCheckItem.Invites != null
            ? JsonSerializer.Serialize(healthCheckItem.Invites)
            : null;

        string? informationJson = healthCheckItem.Information != null
            ? JsonSerializer.Serialize(healthCheckItem.Information)
            : null;

        string? examinationJson = healthCheckItem.Examination != null
            ? JsonSerializer.Serialize(healthCheckItem.Examination)
            : null;

        string? managementJson = healthCheckItem.Management != null
            ? JsonSerializer.Serialize(healthCheckItem.Management)
            : null;

        // Unlike the other sections, an empty contribution list is stored as null, the same as a
        // missing one.
        string? userContributionListJson = healthCheckItem.UserContributionList != null && healthCheckItem.UserContributionList.Any()
            ? JsonSerializer.Serialize(healthCheckItem.UserContributionList)
            : null;

        if (existingPendingHealthCheck != null)
        {
            // Update existing pending health check
            _logger.LogInformation("[PendingHealthCheckService::CacheHealthCheckAsync] Updating existing pending health check {HealthCheckId}",
                existingPendingHealthCheck.Id);

            // Every column is overwritten from the incoming item, so a section the item lacks
            // clears that JSON column to null, and a null DBId or organisation ID becomes an empty
            // string.
            existingPendingHealthCheck.DBId = healthCheckItem.DBId ?? string.Empty;
            existingPendingHealthCheck.PatientNHSNumber = healthCheckItem.PatientNHSNumber;
            existingPendingHealthCheck.JoyOrganisationID = healthCheckItem.JoyOrganisationID ?? string.Empty;
            existingPendingHealthCheck.DateStarted = healthCheckItem.DateStarted;
            existingPendingHealthCheck.DateCompleted = healthCheckItem.DateCompleted;
            existingPendingHealthCheck.HealthCheckStatus = healthCheckItem.Status?.ToString();
            existingPendingHealthCheck.UserContributionListJson = userContributionListJson;
            existingPendingHealthCheck.InvitesJson = invitesJson;
            existingPendingHealthCheck.InformationJson = informationJson;
            existingPendingHealthCheck.ExaminationJson = examinationJson;
            existingPendingHealthCheck.ManagementJson = managementJson;
            existingPendingHealthCheck.SaveToPatientRecord = saveToPatientRecord;
            existingPendingHealthCheck.UpdatedAt = DateTime.UtcNow;

            // Reset sync status if it was failed
            if (existingPendingHealthCheck.SyncStatus == "failed")
            {
                existingPendingHealthCheck.SyncStatus = "pending";
                // Zeroing the count gives a re-cached failed row a full new set of attempts in
                // RecordFailureAsync. Rows in "pending" or "partial" keep their status and attempt
                // count.
                existingPendingHealthCheck.AttemptCount = 0;
                existingPendingHealthCheck.LastError = null;
            }

            await context.SaveChangesAsync();

            _logger.LogInformation("[PendingHealthCheckService::CacheHealthCheckAsync] Successfully updated pending health check with ID {HealthCheckId}",
                existingPendingHealthCheck.Id);

            return existingPendingHealthCheck;
        }
        else
        {
            // Create new pending health check
            var pendingHealthCheck = new PendingHealthCheck
            {
                DBId = healthCheckItem.DBId ?? string.Empty,
                PatientNHSNumber = healthCheckItem.PatientNHSNumber,
                JoyOrganisationID = healthCheckItem.JoyOrganisationID ?? string.Empty,
                DateStarted = healthCheckItem.DateStarted,
                DateCompleted = healthCheckItem.DateCompleted,
                HealthCheckStatus = healthCheckItem.Status?.ToString(),
                SyncStatus = "pending",
                UserContributionListJson = userContributionListJson,
                InvitesJson = invitesJson,
                InformationJson = informationJson,
                ExaminationJson = examinationJson,
                ManagementJson = managementJson,
                SaveToPatientRecord = saveToPatientRecord,
                AttemptCount = 0,
                CreatedAt = DateTime.UtcNow,
                UpdatedAt = DateTime.UtcNow
            };

            // CreatedAt is set only here, so later updates through this method never move a row's
            // place in the oldest-first queue.
            context.PendingHealthChecks.Add(pendingHealthCheck);
            await context.SaveChangesAsync();

            _logger.LogInformation("[PendingHealthCheckService::CacheHealthCheckAsync] Successfully created new pending health check with ID {HealthCheckId}",
                pendingHealthCheck.Id);

            return pendingHealthCheck;
        }
    }

    public async Task<List<PendingHealthCheck>> GetPendingHealthChecksAsync()
    {
        using var context = _dbContextFactory.CreateDbContext();

        // Failed rows are left out, so a row drops out of the queue after RecordFailureAsync marks
        // it failed and returns only if it is cached again.
        return await context.PendingHealthChecks
            .Where(h => h.SyncStatus == "pending" || h.SyncStatus == "partial")
            .OrderBy(h => h.CreatedAt)
            .ToListAsync();
    }

    public async Task<int> GetPendingHealthChecksCountAsync()
    {
        using var context = _dbContextFactory.CreateDbContext();

        // This uses the same status filter as the list query, so the count matches the list length
        // taken at the same moment.
        return await context.PendingHealthChecks
            .CountAsync(h => h.SyncStatus == "pending" || h.SyncStatus == "partial");
    }

    public async Task<PendingHealthCheck> UpdateSyncStatusAsync(int healthCheckId, bool? midaToSynced = null, string? healthCheckIdFromApi = null)
    {
        using var context = _dbContextFactory.CreateDbContext();

        // A missing ID throws here, unlike CompleteHealthCheckAsync, which logs and returns.
        var pendingHealthCheck = await context.PendingHealthChecks.FindAsync(healthCheckId);

        if (pendingHealthCheck == null)
        {
            throw new InvalidOperationException($"Pending health check with ID {healthCheckId} not found");
        }

        // A null midaToSynced leaves the flag as it was. If the flag was already true from an
        // earlier call, the row is still deleted below.
        if (midaToSynced.HasValue)
        {
            // Passing false clears the flag but leaves MidaToSyncedAt and MidaToHealthCheckId as
            // they were. An empty or null API ID never overwrites a stored one.
            pendingHealthCheck.MidaToSynced = midaToSynced.Value;
            if (midaToSynced.Value)
            {
                pendingHealthCheck.MidaToSyncedAt = DateTime.UtcNow;
                if (!string.IsNullOrEmpty(healthCheckIdFromApi))
                {
                    pendingHealthCheck.MidaToHealthCheckId = healthCheckIdFromApi;
                }
            }
        }

        // If MidaTo sync is complete, delete the pending health check as it's no longer needed
        if (pendingHealthCheck.MidaToSynced)
        {
            // The entity returned after deletion still holds the values set above, but its row no
            // longer exists, and its SyncStatus is not changed.
            context.PendingHealthChecks.Remove(pendingHealthCheck);
            await context.SaveChangesAsync();

            _logger.LogInformation("[PendingHealthCheckService::UpdateSyncStatusAsync] Deleted completed health check {HealthCheckId} - MidaTo: {MidaTo}",
                healthCheckId, pendingHealthCheck.MidaToSynced);

            return pendingHealthCheck;
        }

        // Otherwise update the status and save
        pendingHealthCheck.UpdatedAt = DateTime.UtcNow;
        // Only the flag and UpdatedAt are written here; SyncStatus and AttemptCount stay
        // unchanged.
        await context.SaveChangesAsync();

        _logger.LogInformation("[PendingHealthCheckService::UpdateSyncStatusAsync] Updated health check {HealthCheckId} - MidaTo: {MidaTo}",
            healthCheckId, pendingHealthCheck.MidaToSynced);

        return pendingHealthCheck;
    }

    public async Task CompleteHealthCheckAsync(int pendingHealthCheckId, string healthCheckIdFromApi)
    {
        using var context = _dbContextFactory.CreateDbContext();

        // A missing row is treated as already completed, so repeating the call for the same ID is
        // harmless. The API ID is used only in the log, with "none" substituted for null.
        var pendingHealthCheck = await context.PendingHealthChecks.FindAsync(pendingHealthCheckId);

        if (pendingHealthCheck == null)
        {
            _logger.LogWarning("[PendingHealthCheckService::CompleteHealthCheckAsync] Health check {HealthCheckId} not found - may have already been deleted",
                pendingHealthCheckId);
            return;
        }

        // Simply remove from pending table since health check is complete
        context.PendingHealthChecks.Remove(pendingHealthCheck);
        await context.SaveChangesAsync();

        _logger.LogInformation("[PendingHealthCheckService::CompleteHealthCheckAsync] Deleted completed health check {HealthCheckId} (API ID: {ApiId})",
            pendingHealthCheckId, healthCheckIdFromApi ?? "none");
    }

    public async Task<PendingHealthCheck> RecordFailureAsync(int healthCheckId, string errorMessage, int maxRetries = 5)
    {
        using var context = _dbContextFactory.CreateDbContext();

        var pendingHealthCheck = await context.PendingHealthChecks.FindAsync(healthCheckId);

        if (pendingHealthCheck == null)
        {
            throw new InvalidOperationException($"Pending health check with ID {healthCheckId} not found");
        }

        // With the default maxRetries of 5, calls one to four log attempt n/5 and the fifth call
        // sets "failed". A row that is already failed keeps counting if called again, and a
        // maxRetries of zero or less fails it on the first call.
        pendingHealthCheck.AttemptCount++;
        pendingHealthCheck.AttemptedAt = DateTime.UtcNow;
        pendingHealthCheck.LastError = errorMessage;
        pendingHealthCheck.UpdatedAt = DateTime.UtcNow;

        // Mark as failed if we've exceeded max retries
        if (pendingHealthCheck.AttemptCount >= maxRetries)
        {
            pendingHealthCheck.SyncStatus = "failed";
            _logger.LogWarning("[PendingHealthCheckService::RecordFailureAsync] Health check {HealthCheckId} marked as failed after {AttemptCount} attempts",
                healthCheckId, pendingHealthCheck.AttemptCount);
        }
        else
        {
            _logger.LogInformation("[PendingHealthCheckService::RecordFailureAsync] Recorded failure for health check {HealthCheckId} - attempt {AttemptCount}/{MaxRetries}",
                healthCheckId, pendingHealthCheck.AttemptCount, maxRetries);
        }

        await context.SaveChangesAsync();

        return pendingHealthCheck;
    }

    public async Task<int> CleanupOldHealthChecksAsync(int olderThanDays = 7)
    {
        using var context = _dbContextFactory.CreateDbContext();

        // The cutoff and UpdatedAt are both UTC. For example, seven days at noon on day 10 gives
        // noon on day 3, so a failed row last updated on day 2 is removed. A negative value puts
        // the cutoff in the future and removes every failed row.
        var cutoffDate = DateTime.UtcNow.AddDays(-olderThanDays);

        // Only "failed" rows are purged; pending or partial rows are never removed by age here.
        var oldHealthChecks = await context.PendingHealthChecks
            .Where(h => h.SyncStatus == "failed" && h.UpdatedAt < cutoffDate)
            .ToListAsync();

        // The rows are loaded and then removed one by one in the same save. With none found, the
        // save has nothing to write and the method returns 0.
        context.PendingHealthChecks.RemoveRange(oldHealthChecks);
        await context.SaveChangesAsync();

        _logger.LogInformation("[PendingHealthCheckService::CleanupOldHealthChecksAsync] Cleaned up {Count} old failed health checks",
            oldHealthChecks.Count);

        return oldHealthChecks.Count;
    }
}
