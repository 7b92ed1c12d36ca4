using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelraTix.Core.Extensions;

namespace VelraTix.Core.Models.OfflineReferral;

/// <summary>
/// Local storage for tracking synchronization status across the system
/// </summary>
public class SyncStatus : EntityBase
{
    /// <summary>
    /// Gets or sets the type of entity being synchronized
    /// </summary>
    [Required]
    [MaxLength(50)]
    [Column("entity_type")]
    public string EntityType { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the ID of the entity being synchronized
    /// </summary>
    [Required]
    [MaxLength(100)]
    [Column("entity_id")]
    public string EntityId { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets whether the system is online
    /// </summary>
    [Column("is_online")]
    public bool IsOnline { get; set; } = true;

    /// <summary>
    /// Gets or sets the overall synchronization status
    /// </summary>
    [Required]
    [MaxLength(20)]
    [Column("status")]
    public string Status { get; set; } = "pending"; // pending, syncing, completed, failed, paused, cancelled

    /// <summary>
    /// Gets or sets the sync priority (higher numbers = higher priority)
    /// </summary>
    [Column("priority")]
    public int Priority { get; set; } = 5;

    /// <summary>
    /// Gets or sets the time of the last sync attempt
    /// </summary>
    [Column("last_sync_attempt")]
    public DateTime? LastSyncAttempt { get; set; }

    /// <summary>
    /// Gets or sets the time of the last successful sync
    /// </summary>
    [Column("last_successful_sync")]
    public DateTime? LastSuccessfulSync { get; set; }

    /// <summary>
    /// Gets or sets the number of sync attempts made
    /// </summary>
    [Column("sync_attempts")]
    public int SyncAttempts { get; set; }

    /// <summary>
    /// Gets or sets the next scheduled retry time
    /// </summary>
    [Column("next_retry_at")]
    public DateTime? NextRetryAt { get; set; }

    /// <summary>
    /// Gets or sets the last error message
    /// </summary>
    [Column("last_error", TypeName = "TEXT")]
    public string? LastError { get; set; }

    /// <summary>
    /// Gets or sets the sync operation type
    /// </summary>
    [Column("operation_type")]
    [MaxLength(20)]
    public string OperationType { get; set; } = "sync";

    /// <summary>
    /// Gets or sets additional metadata as JSON
    /// </summary>
    [Column("metadata", TypeName = "TEXT")]
    public string? MetadataJson { get; set; }

    /// <summary>
    /// Determines if this entity is ready for retry based on the current time
    /// </summary>
    /// <param name="currentTime">The current UTC time</param>
    /// <returns>True if ready for retry, false otherwise</returns>
    public bool IsReadyForRetry(DateTime currentTime)
    {
        // Only "failed" items with a scheduled NextRetryAt qualify; a null NextRetryAt means no
        // further retries. An offline record is never ready regardless of time.
        return Status == "failed" && 
               (NextRetryAt != null && NextRetryAt <= currentTime) && 
               IsOnline;
    }

    /// <summary>
    /// Determines if this entity's sync is overdue
    /// </summary>
    /// <param name="maxAge">Maximum age allowed for sync</param>
    /// <param name="currentTime">The current UTC time</param>
    /// <returns>True if sync is overdue, false otherwise</returns>
    public bool IsSyncOverdue(TimeSpan maxAge, DateTime currentTime)
    {
        // An entity that has never synced successfully is always reported overdue, whatever maxAge
        // is.
        if (!LastSuccessfulSync.HasValue) 
            return true;

        return currentTime - LastSuccessfulSync.Value > maxAge;
    }

    /// <summary>
    /// Calculates the next retry time based on exponential backoff
    /// </summary>
    /// <param name="currentTime">The current UTC time</param>
    /// <returns>The next retry time</returns>
    public DateTime CalculateNextRetryTime(DateTime currentTime)
    {
        // Base delay in seconds
        var baseDelaySeconds = new[] { 60, 300, 900, 1800, 3600, 14400, 43200 };
        
        // Select delay based on attempt count (capped at 7 attempts)
        var delaySeconds = baseDelaySeconds[Math.Max(Math.Min(SyncAttempts - 1, 6), 0)];
        
        // Backoff by attempt count: SyncAttempts 0 or 1 uses 60s, 3 uses 900s, and 7 or more stays
        // at 43200s (12 hours). A zero count is clamped to the first slot rather than indexing at
        // -1.
        return currentTime.AddSeconds(delaySeconds);
    }

    /// <summary>
    /// Marks the sync as started
    /// </summary>
    /// <param name="currentTime">The current UTC time</param>
    public void MarkSyncStarted(DateTime currentTime)
    {
        Status = "syncing";
        LastSyncAttempt = currentTime;
        SyncAttempts++;
        // Clearing the error here means LastError only ever describes the most recent attempt.
        LastError = null;
    }

    /// <summary>
    /// Marks the sync as successful
    /// </summary>
    /// <param name="currentTime">The current UTC time</param>
    public void MarkSyncSuccessful(DateTime currentTime)
    {
        Status = "completed";
        LastSuccessfulSync = currentTime;
        LastError = null;
        NextRetryAt = null;
        // The counter is cleared so a later failure starts the backoff again from the shortest
        // delay.
        SyncAttempts = 0; // Reset attempts on success
    }

    /// <summary>
    /// Marks the sync as failed
    /// </summary>
    /// <param name="error">The error message</param>
    /// <param name="currentTime">The current UTC time</param>
    /// <param name="shouldRetry">Whether to schedule a retry</param>
    public void MarkSyncFailed(string error, DateTime currentTime, bool shouldRetry = true)
    {
        Status = "failed";
        LastError = error;
        
        // SyncAttempts is incremented in MarkSyncStarted, so this compares attempts already made.
        // With the default limit of 7, the seventh failure leaves NextRetryAt null, which
        // IsInTerminalState then treats as final.
        if (shouldRetry && SyncAttempts < GetMaxRetryAttempts())
        {
            NextRetryAt = CalculateNextRetryTime(currentTime);
        }
        else
        {
            NextRetryAt = null; // No more retries
        }
    }

    /// <summary>
    /// Pauses the sync operation
    /// </summary>
    public void PauseSync()
    {
        // Pausing is refused while a sync is running, so an in-flight attempt keeps its "syncing"
        // status. Pausing from any other state, including "completed" or "cancelled", overwrites
        // it with "paused" and drops any scheduled retry.
        if (Status != "syncing") // Can't pause if already syncing
        {
            Status = "paused";
            NextRetryAt = null;
        }
    }

    /// <summary>
    /// Resumes the sync operation
    /// </summary>
    public void ResumeSync(DateTime currentTime)
    {
        if (Status == "paused")
        {
            Status = "pending";
            // Resuming after earlier attempts reschedules from now using the current attempt
            // count, so a paused item does not retry immediately. With no prior attempts
            // NextRetryAt stays null and it can start at once.
            if (SyncAttempts > 0)
            {
                NextRetryAt = CalculateNextRetryTime(currentTime);
            }
        }
    }

    /// <summary>
    /// Cancels the sync operation
    /// </summary>
    public void CancelSync()
    {
        // Cancelling applies from any state, including "syncing", and removes any scheduled retry.
        Status = "cancelled";
        NextRetryAt = null;
    }

    /// <summary>
    /// Resets the sync status for a new attempt
    /// </summary>
    public void Reset()
    {
        // Reset leaves LastSuccessfulSync and LastSyncAttempt untouched, so overdue checks still
        // use the last real success.
        Status = "pending";
        SyncAttempts = 0;
        LastError = null;
        NextRetryAt = null;
    }

    /// <summary>
    /// Checks if this sync is in a terminal state (completed, cancelled, or failed without retries)
    /// </summary>
    /// <returns>True if the sync is in a terminal state, false otherwise</returns>
    public bool IsInTerminalState()
    {
        // A failure counts as terminal only once the attempt limit for the operation type is
        // reached. Below that, "failed" still allows CanStart and IsReadyForRetry.
        return Status == "completed" || 
               Status == "cancelled" || 
               (Status == "failed" && SyncAttempts >= GetMaxRetryAttempts());
    }

    /// <summary>
    /// Checks if this sync is currently active
    /// </summary>
    /// <returns>True if the sync is currently active, false otherwise</returns>
    public bool IsActive()
    {
        return Status == "syncing";
    }

    /// <summary>
    /// Checks if this sync can be started (not active and not in terminal state)
    /// </summary>
    /// <param name="currentTime">The current UTC time</param>
    /// <returns>True if the sync can be started, false otherwise</returns>
    public bool CanStart(DateTime currentTime)
    {
        // NextRetryAt is only honoured here and in IsReadyForRetry; a "pending" status with a
        // future retry time still cannot start until that time passes.
        return IsOnline && 
               !IsActive() && 
               !IsInTerminalState() &&
               Status != "paused" &&
               (NextRetryAt == null || NextRetryAt <= currentTime);
    }

    /// <summary>
    /// Gets the maximum number of retry attempts allowed for this operation
    /// </summary>
    /// <returns>Maximum retry attempts</returns>
    public int GetMaxRetryAttempts()
    {
        // Delete operations get 10 attempts; every other operation type, including the default
        // "sync", gets 7.
        return OperationType switch
        {
            "delete" => 10, // More retries for delete operations
            "create" => 7,  // Standard retries for creation
            "update" => 7,  // Standard retries for updates
            _ => 7          // Default retries
        };
    }

    /// <summary>
    /// Gets the time elapsed since last sync
    /// </summary>
    /// <param name="currentTime">The current UTC time</param>
    /// <returns>Time elapsed since last sync, or null if no successful sync</returns>
    public TimeSpan? GetTimeSinceLastSync(DateTime currentTime)
    {
        return LastSuccessfulSync.HasValue
            ? LastSuccessfulSync.Value.Let(lastSync => currentTime - lastSync)
            : null;
    }

    /// <summary>
    /// Gets the time remaining until next retry
    /// </summary>
    /// <param name="currentTime">The current UTC time</param>
    /// <returns>Time remaining until next retry, or null if no retry scheduled</returns>
    public TimeSpan? GetTimeUntilNextRetry(DateTime currentTime)
    {
        // The result is negative when the retry time has already passed.
        return NextRetryAt.HasValue
            ? NextRetryAt.Value.Let(nextRetry => nextRetry - currentTime)
            : null;
    }

    /// <summary>
    /// Sets additional metadata for this sync operation
    /// </summary>
    /// <typeparam name="T">The metadata type</typeparam>
    /// <param name="metadata">The metadata object</param>
    public void SetMetadata<T>(T metadata) where T : class
    {
        // A null metadata object clears the stored JSON rather than storing a JSON null.
        MetadataJson = metadata != null ? System.Text.Json.JsonSerializer.Serialize(metadata) : null;
    }

    /// <summary>
    /// Retrieves additional metadata for this sync operation
    /// </summary>
    /// <typeparam name="T">The expected metadata type</typeparam>
    /// <returns>The deserialized metadata object, or null if not found</returns>
    public T? GetMetadata<T>() where T : class
    {
        // Null or empty JSON returns null without calling the deserializer. Malformed JSON is
        // passed to the deserializer as is.
        return string.IsNullOrEmpty(MetadataJson) 
            ? null 
            : System.Text.Json.JsonSerializer.Deserialize<T>(MetadataJson);
    }

    /// <summary>
    /// Creates a new SyncStatus for an entity
    /// </summary>
    /// <param name="entityType">The type of entity</param>
    /// <param name="entityId">The ID of the entity</param>
    /// <param name="operationType">The type of operation</param>
    /// <param name="priority">The sync priority</param>
    /// <returns>A new SyncStatus instance</returns>
    public static SyncStatus CreateForEntity(
        string entityType, 
        string entityId, 
        string operationType = "sync", 
        int priority = 5)
    {
        // New entries start with no attempts, no retry time and IsOnline true, so CanStart returns
        // true straight away.
        return new SyncStatus
        {
            EntityType = entityType,
            EntityId = entityId,
            OperationType = operationType,
            Priority = priority,
            Status = "pending"
        };
    }

    /// <summary>
    /// Gets a human-readable status description
    /// </summary>
    /// <returns>Human-readable status</returns>
    public string GetStatusDescription()
    {
        // Unknown status strings are shown as they are stored, not mapped to a description.
        return Status switch
        {
            "pending" => "Waiting to sync",
            "syncing" => "Synchronizing...",
            "completed" => "Successfully synchronized",
            "failed" => $"Failed to sync (attempt {SyncAttempts})",
            "paused" => "Synchronization paused",
            "cancelled" => "Synchronization cancelled",
            _ => Status
        };
    }
}
