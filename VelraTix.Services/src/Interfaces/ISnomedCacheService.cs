using System.Collections.Generic;
using System.Threading.Tasks;
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Service for caching and retrieving SNOMED codes for offline referrals
/// </summary>
public interface ISnomedCacheService
{
    /// <summary>
    /// Get cached SNOMED codes for a listing and refresh cache if expired
    /// </summary>
    /// <param name="listingId">The listing ID to get SNOMED codes for</param>
    /// <returns>List of SNOMED codes or empty list if not cached or expired</returns>
    Task<List<SnomedCode>> GetCachedSnomedCodesAsync(int listingId);

    /// <summary>
    /// Get all cached SNOMED codes and refresh cache if expired (shared across all listings)
    /// </summary>
    /// <returns>List of SNOMED codes or empty list if not cached or expired</returns>
    Task<List<SnomedCode>> GetCachedSnomedCodesAsync();

    /// <summary>
    /// Cache SNOMED codes for a listing
    /// </summary>
    /// <param name="listingId">The listing ID to cache SNOMED codes for</param>
    /// <param name="snomedCodes">The SNOMED codes to cache</param>
    Task CacheSnomedCodesAsync(int listingId, List<SnomedCode> snomedCodes);

    /// <summary>
    /// Cache SNOMED codes shared across all listings
    /// </summary>
    /// <param name="snomedCodes">The SNOMED codes to cache</param>
    Task CacheSnomedCodesAsync(List<SnomedCode> snomedCodes);

    /// <summary>
    /// Cache SNOMED codes for a listing after getting listing details
    /// </summary>
    /// <param name="listingId">The listing ID to cache SNOMED codes for</param>
    /// <param name="snomedCodes">The SNOMED codes to cache</param>
    /// <returns>True if caching was successful</returns>
    Task<bool> CacheSnomedCodesForListingAsync(int listingId, List<SnomedCode> snomedCodes);

    /// <summary>
    /// Check if SNOMED codes are cached for a listing (global cache)
    /// </summary>
    /// <param name="listingId">The listing ID to check</param>
    /// <returns>True if SNOMED codes are cached for this listing</returns>
    Task<bool> AreSnomedCodesCachedAsync(int listingId);

    /// <summary>
    /// Check if SNOMED codes are cached
    /// </summary>
    Task<bool> AreSnomedCodesCachedAsync();

    /// <summary>
    /// Invalidate SNOMED cache for listing
    /// </summary>
    /// <param name="listingId">The listing ID to invalidate</param>
    Task InvalidateSnomedCodesAsync(int listingId);

    /// <summary>
    /// Clear all SNOMED codes from cache
    /// </summary>
    Task ClearAllSnomedCodesAsync();

    /// <summary>
    /// Get cache statistics
    /// </summary>
    /// <returns>Cache statistics</returns>
    Task<SnomedCacheStats> GetCacheStatsAsync();
}
