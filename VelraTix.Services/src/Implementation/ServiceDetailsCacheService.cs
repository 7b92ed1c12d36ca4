using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Data;
using VelraTix.Services.Interfaces;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Service for caching full service details for offline viewing
/// </summary>
public class ServiceDetailsCacheService : IServiceDetailsCacheService
{
    private readonly ILogger<ServiceDetailsCacheService> _logger;
    private readonly IDbContextFactory<VelraTixDbContext> _contextFactory;
    private readonly IConnectivityService _connectivityService;
    /// <summary>
    /// This field is optional. When it is null, entries are cached without any images.
    /// </summary>
    private readonly IImageCacheService? _imageCacheService;

    public ServiceDetailsCacheService(
        ILogger<ServiceDetailsCacheService> logger,
        IDbContextFactory<VelraTixDbContext> contextFactory,
        IConnectivityService connectivityService,
        IImageCacheService? imageCacheService = null)
    {
        _logger = logger;
        _contextFactory = contextFactory;
        _connectivityService = connectivityService;
        _imageCacheService = imageCacheService;
    }

    /// <summary>
    /// Get cached service details for a listing, or null if not cached
    /// </summary>
    public async Task<ServiceDetails?> GetServiceDetailsWithCacheAsync(int listingId, string organizationNorriFen, bool forceRefresh = false)
    {
        _logger.LogInformation("[ServiceDetailsCacheService::GetServiceDetailsWithCacheAsync] Getting service details for listing {ListingId}, forceRefresh: {ForceRefresh}", listingId, forceRefresh);

        try
        {
            await using var context = await _contextFactory.CreateDbContextAsync();

            // Check if we have cached data
            if (!forceRefresh)
            {
                var cached = await context.CachedServiceDetails
                    .Where(c => c.ListingId == listingId && c.IsActive)
                    .OrderByDescending(c => c.LastFetchedAt)
                    .FirstOrDefaultAsync();

                if (cached != null && !string.IsNullOrEmpty(cached.FullServiceDetailsJson))
                {
                    _logger.LogInformation("[ServiceDetailsCacheService::GetServiceDetailsWithCacheAsync] Using cached service details for listing {ListingId}", listingId);
                    // Only an active row with non-empty JSON counts as a hit; when several rows
                    // exist for the listing, the most recently fetched one wins. A null return
                    // means the caller must fetch from the API, and that same null also comes back
                    // on any error, so a failure here looks like a cache miss.
                    return JsonConvert.DeserializeObject<ServiceDetails>(cached.FullServiceDetailsJson);
                }
            }

            // No cache or force refresh - return null to trigger API call
            _logger.LogInformation("[ServiceDetailsCacheService::GetServiceDetailsWithCacheAsync] No cache found for listing {ListingId}, will fetch from API", listingId);
            return null;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ServiceDetailsCacheService::GetServiceDetailsWithCacheAsync] Error getting cached service details for listing {ListingId}", listingId);
            return null;
        }
    }

    /// <summary>
    /// Cache service details after viewing
    /// </summary>
    public async Task CacheServiceDetailsAsync(int listingId, string organizationNorriFen, ServiceDetails serviceDetails)
    {
        _logger.LogInformation("[ServiceDetailsCacheService::CacheServiceDetailsAsync] Caching service details for listing {ListingId}", listingId);

        try
        {
            await using var context = await _contextFactory.CreateDbContextAsync();

            // Check if entry already exists
            var existing = await context.CachedServiceDetails
                .Where(c => c.ListingId == listingId)
                .FirstOrDefaultAsync();

            // Serialize service details to JSON
            var json = JsonConvert.SerializeObject(serviceDetails, Formatting.None);

            // Download and cache images if image cache service is available
            string? mainImageBase64 = null;
            string? galleryImagesBase64Json = null;

            if (_imageCacheService != null)
            {
                // Cache main image
                if (!string.IsNullOrWhiteSpace(serviceDetails.Image))
                {
                    // 500 is passed to both image calls; its meaning is defined by the image cache
                    // service.
                    mainImageBase64 = await _imageCacheService.DownloadAndConvertToBase64Async(serviceDetails.Image, 500);
                }

                // Cache gallery images
                if (serviceDetails.Images != null && serviceDetails.Images.Any())
                {
                    var galleryImagesDict = await _imageCacheService.DownloadMultipleImagesAsync(serviceDetails.Images, 500);
                    // Failed downloads come back as null values and are dropped here. The stored
                    // list therefore no longer lines up by position with serviceDetails.Images;
                    // with three URLs and one failure, only two entries are saved.
                    var base64Images = galleryImagesDict.Values.Where(v => v != null).ToList();
                    // An empty list is never serialized, so a listing with no usable gallery
                    // images stores null rather than "[]".
                    if (base64Images.Any())
                    {
                        galleryImagesBase64Json = JsonConvert.SerializeObject(base64Images);
                    }
                }
            }

            // Existing rows are found by ListingId alone, even when inactive, so a re-cache
            // reactivates the old row instead of adding a second one. OrganizationNorriFen is left
            // unchanged on update and is only set when a row is created.
            if (existing != null)
            {
                // Update existing entry
                existing.FullServiceDetailsJson = json;
                // Both image columns are overwritten on every re-cache, so when no image service
                // is registered or every download fails, previously stored images are cleared to
                // null.
                existing.MainImageBase64 = mainImageBase64;
                existing.GalleryImagesBase64Json = galleryImagesBase64Json;
                existing.LastFetchedAt = DateTime.UtcNow;
                existing.IsActive = true;
                existing.UpdatedAt = DateTime.UtcNow;

                _logger.LogInformation("[ServiceDetailsCacheService::CacheServiceDetailsAsync] Updated cached service details for listing {ListingId}", listingId);
            }
            else
            {
                // Create new entry
                var newEntry = new CachedServiceDetails
                {
                    ListingId = listingId,
                    OrganizationNorriFen = organizationNorriFen,
                    FullServiceDetailsJson = json,
                    MainImageBase64 = mainImageBase64,
                    GalleryImagesBase64Json = galleryImagesBase64Json,
                    LastFetchedAt = DateTime.UtcNow,
                    IsActive = true,
                    CreatedAt = DateTime.UtcNow,
                    UpdatedAt = DateTime.UtcNow
                };

                context.CachedServiceDetails.Add(newEntry);
                _logger.LogInformation("[ServiceDetailsCacheService::CacheServiceDetailsAsync] Created new cached service details for listing {ListingId}", listingId);
            }

            // All errors, including the save, are logged and swallowed, so the caller cannot tell
            // whether the copy was stored.
            await context.SaveChangesAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ServiceDetailsCacheService::CacheServiceDetailsAsync] Error caching service details for listing {ListingId}", listingId);
        }
    }

    /// <summary>
    /// Proactively cache service details for multiple listings (e.g., from search results or OrgAlerts).
    /// Note: This method checks for cached entries. Actual fetching happens when user views details.
    /// </summary>
    public async Task<int> CacheServiceDetailsForListingsAsync(List<int> listingIds, string organizationNorriFen)
    {
        // listingIds must not be null, because Count is read before the try block.
        _logger.LogInformation("[ServiceDetailsCacheService::CacheServiceDetailsForListingsAsync] Proactive caching requested for {Count} listings", listingIds.Count);

        try
        {
            await using var context = await _contextFactory.CreateDbContextAsync();

            // Check which listings are already cached
            var existingListingIds = await context.CachedServiceDetails
                .Where(c => listingIds.Contains(c.ListingId) && c.IsActive)
                .Select(c => c.ListingId)
                .ToListAsync();

            // This assumes at most one active row per listing and no duplicate IDs in listingIds.
            // Either one breaks the subtraction: two active rows for one listing, for example,
            // lowers the uncached count by one.
            var uncachedCount = listingIds.Count - existingListingIds.Count;
            _logger.LogInformation("[ServiceDetailsCacheService::CacheServiceDetailsForListingsAsync] {CachedCount} already cached, {UncachedCount} will be cached on first view", existingListingIds.Count, uncachedCount);

            // We return the count of already cached listings
            // Actual fetching/caching will happen when user views each service
            // This is more efficient as it avoids hammering the API with bulk requests
            return existingListingIds.Count;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ServiceDetailsCacheService::CacheServiceDetailsForListingsAsync] Error checking cached service details");
            return 0;
        }
    }

    /// <summary>
    /// Clear cache for expired entries (older than specified days)
    /// </summary>
    public async Task<int> ClearExpiredCacheAsync(int olderThanDays = 30)
    {
        _logger.LogInformation("[ServiceDetailsCacheService::ClearExpiredCacheAsync] Clearing cache entries older than {Days} days", olderThanDays);

        try
        {
            await using var context = await _contextFactory.CreateDbContextAsync();

            // The cutoff is in UTC to match LastFetchedAt. With the default of 30 days, a row last
            // fetched 31 days ago is removed and one fetched 29 days ago is kept.
            var cutoffDate = DateTime.UtcNow.AddDays(-olderThanDays);
            // Expiry looks only at LastFetchedAt, so active and inactive rows are both removed
            // once they are old.
            var expiredEntries = await context.CachedServiceDetails
                .Where(c => c.LastFetchedAt < cutoffDate)
                .ToListAsync();

            if (expiredEntries.Any())
            {
                // All expired rows are loaded into memory before they are deleted, so the memory
                // used grows with the number of expired entries.
                context.CachedServiceDetails.RemoveRange(expiredEntries);
                await context.SaveChangesAsync();

                _logger.LogInformation("[ServiceDetailsCacheService::ClearExpiredCacheAsync] Cleared {Count} expired cache entries", expiredEntries.Count);
                return expiredEntries.Count;
            }

            return 0;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ServiceDetailsCacheService::ClearExpiredCacheAsync] Error clearing expired cache");
            return 0;
        }
    }

    /// <summary>
    /// Get statistics about cached service details
    /// </summary>
    public async Task<ServiceDetailsCacheStatistics> GetCacheStatisticsAsync()
    {
        try
        {
            await using var context = await _contextFactory.CreateDbContextAsync();

            var stats = new ServiceDetailsCacheStatistics
            {
                TotalCached = await context.CachedServiceDetails.CountAsync(),
                ActiveCached = await context.CachedServiceDetails.CountAsync(c => c.IsActive),
                OldestEntry = await context.CachedServiceDetails
                    .OrderBy(c => c.LastFetchedAt)
                    .Select(c => c.LastFetchedAt)
                    .FirstOrDefaultAsync(),
                NewestEntry = await context.CachedServiceDetails
                    .OrderByDescending(c => c.LastFetchedAt)
                    .Select(c => c.LastFetchedAt)
                    .FirstOrDefaultAsync()
            };

            return stats;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ServiceDetailsCacheService::GetCacheStatisticsAsync] Error getting cache statistics");
            // On error an empty statistics object is returned, which callers cannot tell apart
            // from a real empty cache.
            return new ServiceDetailsCacheStatistics();
        }
    }
}
