using VelraTix.Core.Models.OfflineReferral;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Service for caching and syncing pending Amplitude analytics events.
/// Ensures analytics data is preserved when offline and synced when connectivity is restored.
/// </summary>
public interface IPendingAmplitudeEventService
{
    /// <summary>
    /// Caches an Amplitude event locally.
    /// </summary>
    /// <param name="eventDataJson">JSON string of the event data.</param>
    /// <param name="eventType">Type of event (e.g., ButtonClicked, PageViewed).</param>
    /// <param name="isAnonymous">Whether this is an anonymous event.</param>
    Task<PendingAmplitudeEvent> CacheEventAsync(string eventDataJson, string eventType, bool isAnonymous);

    /// <summary>
    /// Gets all pending (unsynced) events from the cache.
    /// </summary>
    Task<List<PendingAmplitudeEvent>> GetPendingEventsAsync();

    /// <summary>
    /// Gets the count of pending events awaiting sync.
    /// </summary>
    Task<int> GetPendingEventsCountAsync();

    /// <summary>
    /// Marks an event as successfully synced.
    /// </summary>
    Task<PendingAmplitudeEvent?> MarkAsSyncedAsync(int eventId);

    /// <summary>
    /// Deletes a specific pending event.
    /// </summary>
    Task DeleteEventAsync(int eventId);

    /// <summary>
    /// Records a failed sync attempt.
    /// </summary>
    Task<PendingAmplitudeEvent?> RecordFailureAsync(int eventId, string errorMessage, int maxRetries = 5);

    /// <summary>
    /// Cleans up old synced events to manage storage.
    /// </summary>
    Task<int> CleanupOldEventsAsync(int olderThanDays = 7);
}
