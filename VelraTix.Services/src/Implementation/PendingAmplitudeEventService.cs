/*
 * Queues analytics events in the PendingAmplitudeEvents table while offline and tracks whether
 * each one was delivered. Each row moves through the status strings "pending", "synced" and
 * "failed". CacheEventAsync adds a pending row, and GetPendingEventsAsync hands out pending rows
 * oldest first. Success is recorded with MarkAsSyncedAsync or DeleteEventAsync, and errors with
 * RecordFailureAsync, which sets the row to failed once its attempt count reaches the limit.
 * CleanupOldEventsAsync later removes synced rows. Every method opens and disposes its own
 * context.
 */
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Data;
using VelraTix.Services.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Service for caching Amplitude events when offline and syncing them when back online
/// </summary>
public class PendingAmplitudeEventService : IPendingAmplitudeEventService
{
    private readonly ILogger<PendingAmplitudeEventService> _logger;
    private readonly IDbContextFactory<VelraTixDbContext> _dbContextFactory;

    public PendingAmplitudeEventService(
        ILogger<PendingAmplitudeEventService> logger, 
        IDbContextFactory<VelraTixDbContext> dbContextFactory)
    {
        _logger = logger;
        _dbContextFactory = dbContextFactory;
    }

    /// <summary>
    /// Cache an Amplitude event for later sync when online
    /// </summary>
    public async Task<PendingAmplitudeEvent> CacheEventAsync(string eventDataJson, string eventType, bool isAnonymous)
    {
        using var context = _dbContextFactory.CreateDbContext();

        _logger.LogInformation("[PendingAmplitudeEventService::CacheEventAsync] Caching event {EventType}, anonymous: {IsAnonymous}", 
            eventType, isAnonymous);

        // Each new row starts pending with zero attempts. CreatedAt is the key
        // GetPendingEventsAsync sorts by, so events are handed out in the order they were cached.
        var pendingEvent = new PendingAmplitudeEvent
        {
            EventDataJson = eventDataJson,
            EventType = eventType,
            IsAnonymous = isAnonymous,
            Status = "pending",
            AttemptCount = 0,
            CreatedAt = DateTime.UtcNow,
            UpdatedAt = DateTime.UtcNow
        };

        context.PendingAmplitudeEvents.Add(pendingEvent);
        await context.SaveChangesAsync();

        // Id is read after the save, because the key is filled in only once the row has been
        // stored.
        _logger.LogInformation("[PendingAmplitudeEventService::CacheEventAsync] Successfully cached event with ID {EventId}", 
            pendingEvent.Id);

        return pendingEvent;
    }

    /// <summary>
    /// Get all pending events ready for sync (ordered by creation time)
    /// </summary>
    public async Task<List<PendingAmplitudeEvent>> GetPendingEventsAsync()
    {
        using var context = _dbContextFactory.CreateDbContext();

        // Only pending rows are returned, so failed rows drop out of delivery and synced rows are
        // not handed out again.
        return await context.PendingAmplitudeEvents
            .Where(e => e.Status == "pending")
            .OrderBy(e => e.CreatedAt)
            .ToListAsync();
    }

    /// <summary>
    /// Get count of pending events
    /// </summary>
    public async Task<int> GetPendingEventsCountAsync()
    {
        using var context = _dbContextFactory.CreateDbContext();

        // Uses the same pending filter as GetPendingEventsAsync, but the count is computed in the
        // database without loading any rows.
        return await context.PendingAmplitudeEvents
            .CountAsync(e => e.Status == "pending");
    }

    /// <summary>
    /// Mark an event as successfully synced
    /// </summary>
    public async Task<PendingAmplitudeEvent> MarkAsSyncedAsync(int eventId)
    {
        using var context = _dbContextFactory.CreateDbContext();

        var pendingEvent = await context.PendingAmplitudeEvents.FindAsync(eventId);
        // A missing ID is an error here, unlike in DeleteEventAsync, which only logs a warning and
        // returns.
        if (pendingEvent == null)
        {
            throw new InvalidOperationException($"Pending event with ID {eventId} not found");
        }

        // The row is kept with status synced rather than deleted, and stays until
        // CleanupOldEventsAsync removes it after the retention window.
        pendingEvent.Status = "synced";
        pendingEvent.SyncedAt = DateTime.UtcNow;
        pendingEvent.UpdatedAt = DateTime.UtcNow;

        await context.SaveChangesAsync();

        _logger.LogInformation("[PendingAmplitudeEventService::MarkAsSyncedAsync] Marked event {EventId} as synced", 
            eventId);

        return pendingEvent;
    }

    /// <summary>
    /// Delete an event that has been successfully synced
    /// </summary>
    public async Task DeleteEventAsync(int eventId)
    {
        using var context = _dbContextFactory.CreateDbContext();

        var pendingEvent = await context.PendingAmplitudeEvents.FindAsync(eventId);
        // Deleting an unknown ID, or the same ID twice, is tolerated: the call finds nothing, logs
        // a warning and returns.
        if (pendingEvent == null)
        {
            _logger.LogWarning("[PendingAmplitudeEventService::DeleteEventAsync] Event {EventId} not found for deletion", 
                eventId);
            return;
        }

        context.PendingAmplitudeEvents.Remove(pendingEvent);
        await context.SaveChangesAsync();

        _logger.LogInformation("[PendingAmplitudeEventService::DeleteEventAsync] Deleted successfully synced event {EventId}", 
            eventId);
    }

    /// <summary>
    /// Record a failed sync attempt for retry tracking
    /// </summary>
    public async Task<PendingAmplitudeEvent> RecordFailureAsync(int eventId, string errorMessage, int maxRetries = 5)
    {
        using var context = _dbContextFactory.CreateDbContext();

        var pendingEvent = await context.PendingAmplitudeEvents.FindAsync(eventId);
        if (pendingEvent == null)
        {
            throw new InvalidOperationException($"Pending event with ID {eventId} not found");
        }

        // Example with the default maxRetries of 5: the first four calls leave the row pending
        // with counts 1 to 4, and the fifth call sets the count to 5 and the status to failed,
        // which removes the row from GetPendingEventsAsync.
        pendingEvent.AttemptCount++;
        pendingEvent.AttemptedAt = DateTime.UtcNow;
        pendingEvent.LastError = errorMessage;
        pendingEvent.UpdatedAt = DateTime.UtcNow;

        // Mark as failed if max retries reached
        if (pendingEvent.AttemptCount >= maxRetries)
        {
            // Nothing here checks the current status, so a further call on a failed row raises the
            // count again and repeats the AmplitudeEventFailedForGood call.
            pendingEvent.Status = "failed";
            VelraTix.Core.ProactiveCare.ProactiveCareTelemetryHealth.AmplitudeEventFailedForGood();
            _logger.LogWarning("[PendingAmplitudeEventService::RecordFailureAsync] Event {EventId} marked as failed after {AttemptCount} attempts", 
                eventId, pendingEvent.AttemptCount);
        }
        else
        {
            _logger.LogInformation("[PendingAmplitudeEventService::RecordFailureAsync] Recorded failure for event {EventId} - attempt {AttemptCount}/{MaxRetries}", 
                eventId, pendingEvent.AttemptCount, maxRetries);
        }

        // A single save writes the attempt fields and any status change together.
        await context.SaveChangesAsync();
        return pendingEvent;
    }

    /// <summary>
    /// Cleanup old successfully synced events to keep cache size manageable
    /// </summary>
    public async Task<int> CleanupOldEventsAsync(int olderThanDays = 7)
    {
        using var context = _dbContextFactory.CreateDbContext();

        // With the default of 7 days, the cutoff is one week before the current UTC time. Only
        // synced rows whose SyncedAt is strictly earlier are removed, so pending and failed rows
        // stay.
        var cutoffDate = DateTime.UtcNow.AddDays(-olderThanDays);

        var oldEvents = await context.PendingAmplitudeEvents
            .Where(e => e.Status == "synced" && e.SyncedAt < cutoffDate)
            .ToListAsync();

        // RemoveRange and the save run even when nothing matched; in that case 0 is logged and
        // returned.
        context.PendingAmplitudeEvents.RemoveRange(oldEvents);
        await context.SaveChangesAsync();

        _logger.LogInformation("[PendingAmplitudeEventService::CleanupOldEventsAsync] Cleaned up {Count} old synced events", 
            oldEvents.Count);

        return oldEvents.Count;
    }
}
