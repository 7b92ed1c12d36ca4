using System.Collections.Generic;
using System.Threading.Tasks;
using VelraTix.Core.Models;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Service for caching and retrieving detailed service information
/// to reduce API calls and improve performance
/// </summary>
public interface IServiceDetailsCacheService
{
    /// <summary>
    /// Gets service details with automatic caching
    /// First checks cache, then fetches from API if not cached or expired
    /// </summary>
    /// <param name="listingId">The service listing ID</param>
    /// <param name="forceRefresh">If true, bypasses cache and fetches fresh data</param>
    /// <returns>Service details from cache or API</returns>
    Task<ServiceDetails?> GetServiceDetailsWithCacheAsync(int listingId, string organizationNorriFen, bool forceRefresh = false);

    /// <summary>
    /// Manually caches service details
    /// </summary>
    /// <param name="listingId">The service listing ID</param>
    /// <param name="serviceDetails">The service details to cache</param>
    Task CacheServiceDetailsAsync(int listingId, string organizationNorriFen,ServiceDetails serviceDetails);

    /// <summary>
    /// Post‑discovery hook: caches the mini‑JSON for every listing found by LocationService.
    /// </summary>
    /// <param name="listingIds"> A list of service listing IDs to pre-cache</param>
    /// <returns>Number of listings successfully cached</returns>
    Task<int> CacheServiceDetailsForListingsAsync(List<int> listingIds, string organizationNorriFen);

    /// <summary>
    /// Clears expired cache entries (older than 30 days by default)
    /// </summary>
    /// <param name="olderThanDays">Number of days - entries older than this will be cleared</param>
    /// <returns>Number of cache entries cleared</returns>
    Task<int> ClearExpiredCacheAsync(int olderThanDays = 30);

    /// <summary>
    /// Gets basic statistics about the service details cache
    /// </summary>
    Task<ServiceDetailsCacheStatistics> GetCacheStatisticsAsync();
}
