namespace VelraTix.Core.Models.OfflineReferral;

/// <summary>
/// Represents cache statistics for referral forms
/// </summary>
public class ReferralFormCacheStats
{
    /// <summary>
    /// Gets or sets the total number of cached forms
    /// </summary>
    public int TotalCachedForms { get; set; }

    /// <summary>
    /// Gets or sets the number of active (non-expired) forms
    /// </summary>
    public int ActiveForms { get; set; }

    /// <summary>
    /// Gets or sets the oldest form date
    /// </summary>
    public DateTime? OldestForm { get; set; }

    /// <summary>
    /// Gets or sets the newest form date
    /// </summary>
    public DateTime? NewestForm { get; set; }

    /// <summary>
    /// Gets or sets the list of cached listing IDs
    /// </summary>
    public List<int> CachedListingIds { get; set; } = [];
}
