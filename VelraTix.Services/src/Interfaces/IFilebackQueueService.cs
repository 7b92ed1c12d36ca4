using VelraTix.Core.Models.FilebackQueue;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Service for managing the filing back queue.
/// </summary>
public interface IFilebackQueueService
{
    /// <summary>
    /// Gets the filing back queue from the API.
    /// </summary>
    /// <param name="page">Page number (default: 1).</param>
    /// <param name="perPage">Items per page (default: 50).</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>Filing back queue response.</returns>
    Task<FilebackQueueResponse> GetFilebackQueueAsync(int page = 1, int perPage = 50, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the full record for a filing back item.
    /// </summary>
    /// <param name="clientRecordId">The client record ID (serviceReferralId).</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>Full record details.</returns>
    Task<object> GetFilebackRecordAsync(int clientRecordId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Acknowledges a filing back item.
    /// </summary>
    /// <param name="clientRecordId">The client record ID (serviceReferralId).</param>
    /// <param name="status">The status: "filed", "will_not_file", or "not_in_joy".</param>
    /// <param name="comment">Optional comment.</param>
    /// <param name="personId">Optional person ID from clinical system.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>True if successful.</returns>
    Task<bool> AcknowledgeFilebackAsync(int clientRecordId, string status, string? comment = null, int? personId = null, CancellationToken cancellationToken = default);
}
