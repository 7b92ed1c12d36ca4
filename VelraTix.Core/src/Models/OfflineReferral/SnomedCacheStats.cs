namespace VelraTix.Core.Models.OfflineReferral;

/// <summary>
/// Represents cache statistics for SNOMED codes
/// </summary>
public class SnomedCacheStats
{
    /// <summary>
    /// Gets or sets the total number of cached codes
    /// </summary>
    public int TotalCachedCodes { get; set; }

    /// <summary>
    /// Gets or sets the number of active (non-expired) codes
    /// </summary>
    public int ActiveCodes { get; set; }

    /// <summary>
    /// Gets or sets the number of listing-specific codes
    /// </summary>
    public int ListingSpecificCodes { get; set; }

    /// <summary>
    /// Gets or sets the number of general codes
    /// </summary>
    public int GeneralCodes { get; set; }

    /// <summary>
    /// Gets or sets the oldest cache date
    /// </summary>
    public DateTime? OldestCode { get; set; }

    /// <summary>
    /// Gets or sets the newest cache date
    /// </summary>
    public DateTime? NewestCode { get; set; }

    /// <summary>
    /// Gets or sets the list of listing IDs with cached codes
    /// </summary>
    public List<int> ListingsWithCachedCodes { get; set; } = [];

    /// <summary>
    /// Gets or sets codes broken down by system type
    /// </summary>
    public Dictionary<string, int> CodesBySystem { get; set; } = [];
}
