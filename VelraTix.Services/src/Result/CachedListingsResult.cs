using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using Models = VelraTix.Core.Models;
using Directories = VelraTix.Core.Models.OfflineReferral;
using VelraTix.Services.Interfaces;

namespace VelraTix.Services.Result;

/// <summary>
/// Result object for cached listings retrieval operations
/// </summary>
public class CachedListingsResult
{
    /// <summary>
    /// List of cached listings as CachedListing objects
    /// </summary>
    public List<CachedListing> Listings { get; set; } = new();
    
    /// <summary>
    /// Source of the cached listings
    /// </summary>
    public CacheSource Source { get; set; }
    
    /// <summary>
    /// Checksum for cache validation
    /// </summary>
    public string Checksum { get; set; } = string.Empty;
    
    /// <summary>
    /// Timestamp when the data was last updated
    /// </summary>
    public DateTime LastUpdated { get; set; }
    
    /// <summary>
    /// Whether the cached data is considered stale
    /// </summary>
    public bool IsStale { get; set; }
    
    /// <summary>
    /// Number of listings in cache
    /// </summary>
    public int CachedCount { get; set; }
    
    /// <summary>
    /// Error message if operation failed
    /// </summary>
    public string? ErrorMessage { get; set; }
    
    /// <summary>
    /// Converts cached listings to Listing objects
    /// </summary>
    public List<Listing> ToApiListings(IListingsCacheService cacheService) => 
        Listings.Select(cl => cacheService.ConvertCachedToListing(cl)).ToList();
} 
