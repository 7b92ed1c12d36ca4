/*
 * Keeps a per-organization database copy of saved-service listings and serves it when the
 * connectivity service reports the device offline or the API unavailable. CacheListingsAsync
 * hashes the incoming listings and compares the hash with the one stored in the MetadataJson of
 * the organization's "SavedServices" SyncStatus row. If they match and active rows exist, only the
 * sync timestamps change. Otherwise UpdateCacheWithDeltaAsync inserts, updates and deactivates
 * rows inside a transaction. Rows are soft-deleted by clearing IsActive, and reads filter on
 * IsActive and organization. After an update, thumbnails and service details are fetched in the
 * background, and database work uses short-lived contexts from the factory.
 */
#pragma warning disable SYSLIB1045
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Data;
using VelraTix.Services.Interfaces;
using VelraTix.Services.Result;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Security.Cryptography;

using System.Text;

using SyncStatus = VelraTix.Core.Models.OfflineReferral.SyncStatus;


namespace VelraTix.Services.Implementation;

public class ListingsCacheService : IListingsCacheService
{
    private readonly ILogger<ListingsCacheService> _logger;
    private readonly IConnectivityService _connectivityService;
    private readonly IDbContextFactory<VelraTixDbContext> _dbContextFactory;
    /// <summary>
    /// Optional; when null, the background step skips thumbnail caching entirely.
    /// </summary>
    private readonly IImageCacheService? _imageCacheService;
    /// <summary>
    /// Optional; when null, the background step skips fetching service details.
    /// </summary>
    private readonly IServiceDetailsCacheService? _serviceDetailsCacheService;

    public ListingsCacheService(
        ILogger<ListingsCacheService> logger,
        IConnectivityService connectivityService,
        IDbContextFactory<VelraTixDbContext> dbContextFactory,
        IImageCacheService? imageCacheService = null,
        IServiceDetailsCacheService? serviceDetailsCacheService = null)
    {
        _logger = logger;
        _connectivityService = connectivityService;
        _dbContextFactory = dbContextFactory;
        _imageCacheService = imageCacheService;
        _serviceDetailsCacheService = serviceDetailsCacheService;
    }

    /// <summary>
    /// Soft-deletes the organization's active rows and deletes its "SavedServices" status row.
    /// Without that row there is no stored checksum, so the next CacheListingsAsync call always
    /// runs a full delta update.
    /// </summary>
    public async Task ClearCacheAsync(string organizationNorriFen)
    {
        _logger.LogInformation("[ListingsCacheService::ClearCacheAsync] Clearing cache for org {OrgId}", organizationNorriFen);

        using var context = _dbContextFactory.CreateDbContext();

        var cachedListings = await context.CachedListings
            .Where(cl => cl.IsActive && cl.OrganizationNorriFen == organizationNorriFen)
            .ToListAsync();

        foreach (var listing in cachedListings)
        {
            listing.IsActive = false;
            listing.UpdatedAt = DateTime.UtcNow;
        }

        var cacheStatus = await context.SyncStatuses
            .FirstOrDefaultAsync(s => s.EntityType == "SavedServices" && s.EntityId == organizationNorriFen);

        if (cacheStatus != null)
        {
            context.SyncStatuses?.Remove(cacheStatus);
        }

        // Skips the database round trip when there was nothing to deactivate or remove.
        if (cachedListings.Any() || cacheStatus != null)
        {
            await context.SaveChangesAsync();
        }

        _logger.LogInformation("[ListingsCacheService::ClearCacheAsync] Cleared {Count} cached listings", cachedListings.Count);
    }

    /// <summary>
    /// Prefers the full JSON snapshot written at cache time. It falls back to a Listing built from
    /// the flattened columns when the JSON is empty, deserializes to null, or throws. The fallback
    /// carries only the id, title, organization, image, referral fields and an empty category list.
    /// </summary>
    public Listing ConvertCachedToListing(CachedListing cachedListing)
    {
        try
        {
            if (!string.IsNullOrEmpty(cachedListing.FullListingDataJson))
            {
                var fullListingData = JsonConvert.DeserializeObject<Listing>(cachedListing.FullListingDataJson);
                if (fullListingData != null)
                {
                    return fullListingData;
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "[ListingsCacheService::ConvertCachedToListing] Error deserializing cached listing {Id}, using fallback", cachedListing.ListingId);
        }

        return new Listing
        {
            Id = cachedListing.ListingId,
            Title = cachedListing.Title,
            OrganizationName = cachedListing.OrganisationName ?? string.Empty,
            ImageUrl = cachedListing.ImageUrl ?? string.Empty,
            ReferralType = cachedListing.ReferralType ?? string.Empty,
            ReferTo = cachedListing.ReferTo ?? string.Empty,
            Categories = new List<string>()
        };
    }

    /// <summary>
    /// Called with fresh API data. It either confirms the cache by checksum or rewrites it, then
    /// returns the organization's active rows.
    /// </summary>
    public async Task<CachedListingsResult> CacheListingsAsync(string organizationNorriFen, List<Listing> apiListings)
    {
        _logger.LogInformation("[ListingsCacheService::CacheListingsAsync] Caching {Count} listings for org {OrgId}",
            apiListings.Count, organizationNorriFen);

        // An empty API list never clears the cache. The stored rows come back unchanged, with the
        // default LocalCache source.
        if (!apiListings.Any())
        {
            _logger.LogWarning("[ListingsCacheService::CacheListingsAsync] No listings to cache");
            return await GetCachedListingsAsync(organizationNorriFen);
        }

        var apiChecksum = CalculateListingsChecksum(apiListings);
        // Disposed in the finally block rather than by a using declaration. It covers the checksum
        // lookup, the delta update and the re-read below.
        var context = _dbContextFactory.CreateDbContext();

        try
        {
            var lastCacheInfo = await context.SyncStatuses
                .FirstOrDefaultAsync(s => s.EntityType == "SavedServices" && s.EntityId == organizationNorriFen);

            // MetadataJson holds the checksum last written by UpdateCacheWithDeltaAsync; a missing
            // row yields an empty string.
            var lastChecksum = lastCacheInfo?.MetadataJson ?? string.Empty;

            // An empty stored checksum never counts as a match, so the first sync for an
            // organization always updates.
            if (apiChecksum == lastChecksum && !string.IsNullOrEmpty(lastChecksum))
            {
                var cachedCount = await context.CachedListings
                    .Where(l => l.OrganizationNorriFen == organizationNorriFen && l.IsActive)
                    .CountAsync();

                // A matching checksum alone is not trusted. If no active rows remain, control
                // falls through and the cache is rebuilt from the API list.
                if (cachedCount > 0)
                {
                    _logger.LogInformation("[ListingsCacheService::CacheListingsAsync] Checksums match and {Count} listings cached, no update needed", cachedCount);

                    if (lastCacheInfo != null)
                    {
                        lastCacheInfo.LastSuccessfulSync = DateTime.UtcNow;
                        lastCacheInfo.LastSyncAttempt = DateTime.UtcNow;
                        lastCacheInfo.Status = "synced";
                        await context.SaveChangesAsync();
                    }

                    // Re-reads through a separate context. It is labeled Api because the API data
                    // equals what is stored.
                    return await GetCachedListingsAsync(organizationNorriFen, CacheSource.Api);
                }
                else
                {
                    _logger.LogWarning("[ListingsCacheService::CacheListingsAsync] Checksums match but no cached listings found, forcing cache update");
                }
            }

            _logger.LogInformation("[ListingsCacheService::CacheListingsAsync] Checksum changed, updating cache");

            // Runs on this same context, which must stay undisposed until the re-read below
            // finishes.
            await UpdateCacheWithDeltaAsync(context, organizationNorriFen, apiListings, apiChecksum);

            var updatedCachedListings = await GetActiveCachedListingsAsync(context, organizationNorriFen);

            // Not awaited, so the caller gets its result before images and details are cached. The
            // background method opens its own context, because this one is disposed in the finally
            // block, and it logs its own exceptions.
            _ = Task.Run(async () => await CacheImagesAndServiceDetailsAsync(apiListings, organizationNorriFen));

            return new CachedListingsResult
            {
                Listings = updatedCachedListings,
                Source = CacheSource.Api,
                LastUpdated = DateTime.UtcNow,
                IsStale = false,
                Checksum = apiChecksum
            };
        }
        finally
        {
            if (context != null)
                await context.DisposeAsync();
        }
    }

    /// <summary>
    /// Counts only active rows of this organization, so a soft-deleted listing reports false.
    /// </summary>
    public async Task<bool> CachedListingExistsAsync(string organizationNorriFen, int listingId)
    {
        await using var context = _dbContextFactory.CreateDbContext();

        return await context.CachedListings
            .AnyAsync(cl => cl.OrganizationNorriFen == organizationNorriFen && cl.ListingId == listingId && cl.IsActive);
    }

    /// <summary>
    /// If forceRefresh is false and the cache-first check passes, a non-empty cache is returned at
    /// once. Any exception is answered by a second cache read.
    /// </summary>
    public async Task<CachedListingsResult> GetSavedServicesAsync(string organizationNorriFen, bool forceRefresh = false)
    {
        _logger.LogInformation("[ListingsCacheService::GetSavedServicesAsync] Getting saved services for org {OrgId}, forceRefresh: {ForceRefresh}",
            organizationNorriFen, forceRefresh);

        try
        {
            // forceRefresh bypasses only this branch. The connectivity test below still applies,
            // so a forced refresh while offline still returns the cache.
            if (!forceRefresh && ShouldUseCacheFirst())
            {
                var cachedResult = await GetCachedListingsAsync(organizationNorriFen);
                if (cachedResult.Listings.Any())
                {
                    _logger.LogInformation("[ListingsCacheService::GetSavedServicesAsync] Returning {Count} cached listings (offline mode)",
                        cachedResult.Listings.Count);
                    cachedResult.Source = CacheSource.LocalCache;
                    return cachedResult;
                }
            }

            // Reached when a forced refresh runs or the cache was empty. When both connectivity
            // checks pass, a new, empty CachedListingsResult comes back instead.
            if (!_connectivityService.IsOnline || !_connectivityService.IsMidaToAvailable)
            {
                var cachedResult = await GetCachedListingsAsync(organizationNorriFen);
                cachedResult.Source = CacheSource.LocalCache;
                _logger.LogInformation("[ListingsCacheService::GetSavedServicesAsync] API unavailable, returning {Count} cached listings",
                    cachedResult.Listings.Count);
                return cachedResult;
            }

            return new CachedListingsResult();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ListingsCacheService::GetSavedServicesAsync] Error getting saved services");

            // A second read attempt. If it fails too, the result has the Error source and both
            // exception messages joined by " | ".
            try
            {
                var cachedResult = await GetCachedListingsAsync(organizationNorriFen);
                cachedResult.Source = CacheSource.LocalCache;
                cachedResult.ErrorMessage = $"API error, using cached data: {ex.Message}";
                return cachedResult;
            }
            catch (Exception cacheEx)
            {
                _logger.LogError(cacheEx, "[ListingsCacheService::GetSavedServicesAsync] Error accessing cache");
                return new CachedListingsResult
                {
                    Source = CacheSource.Error,
                    ErrorMessage = $"Both API and cache failed: {ex.Message} | {cacheEx.Message}"
                };
            }
        }
    }

    public async Task<CachedListingsResult> RefreshCacheAsync(string organizationNorriFen)
    {
        _logger.LogInformation("[ListingsCacheService::RefreshCacheAsync] Manually refreshing cache for org {OrgId}",
            organizationNorriFen);

        // Only sets forceRefresh, which skips the cache-first branch; the connectivity check still
        // decides the outcome.
        return await GetSavedServicesAsync(organizationNorriFen, forceRefresh: true);
    }

    /// <summary>
    /// The caller owns the context; this method owns and disposes the transaction. It assumes the
    /// API list has unique Ids, because ToDictionary throws on a duplicate key.
    /// </summary>
    private async Task UpdateCacheWithDeltaAsync(VelraTixDbContext context, string organizationNorriFen,
        List<Listing> apiListings, string checksum)
    {
        var transaction = await context.Database.BeginTransactionAsync();
        try
        {
            // Loads every CachedListings row, inactive ones included, keyed by ListingId. A
            // listing that reappears is therefore reactivated instead of inserted a second time.
            var existingListings = (await context.CachedListings.ToListAsync())
                .ToDictionary(cl => cl.ListingId);

            // Used only to find rows that the API no longer returns.
            var apiListingsDict = apiListings.ToDictionary(l => l.Id);

            int addedCount = 0;
            int updatedCount = 0;

            var newlyAddedListings = new List<CachedListing>();

            foreach (var apiListing in apiListings)
            {
                if (existingListings.TryGetValue(apiListing.Id, out var cachedListing))
                {
                    // Compared against the snapshot stored with the same serializer settings. A
                    // difference in any field triggers an update, even a field outside the
                    // checksum.
                    var currentJson = JsonConvert.SerializeObject(apiListing, Formatting.None);
                    // Inactive rows are reactivated even when their JSON is unchanged.
                    if (cachedListing.FullListingDataJson != currentJson || !cachedListing.IsActive)
                    {
                        UpdateCachedListingFromApi(cachedListing, apiListing);
                        updatedCount++;
                        _logger.LogDebug("[ListingsCacheService::UpdateCacheWithDeltaAsync] Updated listing {Id}: {Title}",
                            apiListing.Id, apiListing.Title);
                    }
                }
                else
                {
                    var newCachedListing = CreateCachedListingFromApi(apiListing, organizationNorriFen);
                    context.CachedListings.Add(newCachedListing);
                    addedCount++;

                    newlyAddedListings.Add(newCachedListing);

                    _logger.LogDebug("[ListingsCacheService::UpdateCacheWithDeltaAsync] Added new listing {Id}: {Title}",
                        apiListing.Id, apiListing.Title);
                }
            }

            // Deactivates active rows of this organization that are missing from the API list.
            // Example: active rows 1, 2, 3 and API Ids 2, 3, 4 give row 1 deactivated, 4 added,
            // and 2 and 3 rewritten only if their JSON differs.
            foreach (var staleListing in existingListings.Values.Where(cl => cl.IsActive && cl.OrganizationNorriFen == organizationNorriFen && !apiListingsDict.ContainsKey(cl.ListingId)))
            {
                staleListing.IsActive = false;
                staleListing.UpdatedAt = DateTime.UtcNow;
            }

            var cacheInfo = await context.SyncStatuses
                .FirstOrDefaultAsync(s => s.EntityType == "SavedServices" && s.EntityId == organizationNorriFen);

            // The first sync for an organization creates its status row.
            if (cacheInfo == null)
            {
                cacheInfo = new SyncStatus
                {
                    EntityType = "SavedServices",
                    EntityId = organizationNorriFen,
                    OperationType = "cache_refresh"
                };
                context.SyncStatuses?.Add(cacheInfo);
            }

            cacheInfo.LastSyncAttempt = DateTime.UtcNow;
            cacheInfo.LastSuccessfulSync = DateTime.UtcNow;
            cacheInfo.Status = "synced";
            // This checksum is what CacheListingsAsync compares against on the next call. The
            // attempt counter and the last error are reset alongside it.
            cacheInfo.MetadataJson = checksum;
            cacheInfo.IsOnline = true;
            cacheInfo.SyncAttempts = 0;
            cacheInfo.LastError = null;

            // Saving happens before the commit, so inserts, updates, deactivations and the status
            // row land together or not at all.
            await context.SaveChangesAsync();
            await transaction.CommitAsync();

            _logger.LogInformation("Cache updated successfully for org {OrgId}: {Added} added...", organizationNorriFen, addedCount);
        }
        catch (Exception ex)
        {
            // Rolls back and rethrows. CacheListingsAsync still disposes its context in finally,
            // and its caller sees the exception.
            await transaction.RollbackAsync();
            _logger.LogError(ex, "[ListingsCacheService::UpdateCacheWithDeltaAsync] Error updating cache with delta");
            throw;
        }
        finally
        {
            if (transaction != null)
                await transaction.DisposeAsync();
        }
    }

    /// <summary>
    /// Read-only snapshot of the organization's active rows, plus freshness data from the status
    /// row.
    /// </summary>
    public async Task<CachedListingsResult> GetCachedListingsAsync(string organizationNorriFen, CacheSource source = CacheSource.LocalCache)
    {
        using var context = _dbContextFactory.CreateDbContext();

        var cachedListings = await GetActiveCachedListingsAsync(context, organizationNorriFen);

        var cacheInfo = await context.SyncStatuses
            .Where(s => s.EntityType == "SavedServices" && s.EntityId == organizationNorriFen)
            .FirstOrDefaultAsync();

        // No status row gives DateTime.MinValue, so the result is always stale.
        var lastSyncTime = cacheInfo?.LastSuccessfulSync ?? DateTime.MinValue;
        // Stale once the last successful sync is more than six hours old. A sync 8 hours ago is
        // stale; one 5 hours ago is not.
        var isStale = lastSyncTime < DateTime.UtcNow.AddHours(-6);

        return new CachedListingsResult
        {
            Listings = cachedListings,
            Source = source,
            LastUpdated = lastSyncTime,
            IsStale = isStale,
            Checksum = cacheInfo?.MetadataJson ?? string.Empty,
            CachedCount = cachedListings.Count
        };
    }

    /// <summary>
    /// Ordered by title, so every caller receives rows in the same order.
    /// </summary>
    private static async Task<List<CachedListing>> GetActiveCachedListingsAsync(VelraTixDbContext context, string organizationNorriFen)
    {
        return await context.CachedListings
            .Where(cl => cl.IsActive && cl.OrganizationNorriFen == organizationNorriFen)
            .OrderBy(cl => cl.Title)
            .ToListAsync();
    }

    /// <summary>
    /// Hashes a projection of selected fields. Listings are sorted by Id and categories
    /// alphabetically, so input order does not matter: Ids [2, 1] and [1, 2] hash the same. A
    /// change only in a field outside this set, such as Description, leaves the checksum equal, and
    /// CacheListingsAsync then skips the update.
    /// </summary>
    private static string CalculateListingsChecksum(List<Listing> listings)
    {
        var normalized = JsonConvert.SerializeObject(listings.OrderBy(l => l.Id).ToList().Select(l => new
        {
            l.Id,
            l.Title,
            l.OrganizationName,
            l.Category,
            l.ImageUrl,
            Categories = l.Categories?.OrderBy(c => c).ToList(),
            l.ReferralType,
            l.ReferTo,
            l.ServiceLocation,
            l.ExternalReferralLink
        }), Formatting.None);

        using var sha256 = SHA256.Create();
        // Lowercase hex of the SHA-256 digest, 64 characters, compared as a plain string.
        return Convert.ToHexString(sha256.ComputeHash(Encoding.UTF8.GetBytes(normalized))).ToLowerInvariant();
    }

    /// <summary>
    /// Title becomes empty when null; the other fields are copied as they are. The full JSON
    /// snapshot feeds ConvertCachedToListing and the delta comparison.
    /// </summary>
    private static CachedListing CreateCachedListingFromApi(Listing listing, string organization_id) => new()
    {
        ListingId = listing.Id,
        Title = listing.Title ?? string.Empty,
        OrganisationName = listing.OrganizationName,
        OrganizationNorriFen = organization_id,
        Description = listing.Description,
        ImageUrl = listing.ImageUrl,
        ReferralType = listing.ReferralType,
        ReferTo = listing.ReferTo,
        FullListingDataJson = JsonConvert.SerializeObject(listing, Formatting.None),
        IsActive = true,
        CreatedAt = DateTime.UtcNow,
        UpdatedAt = DateTime.UtcNow
    };

    /// <summary>
    /// Also reactivates the row, which is how a soft-deleted listing returns when the API lists it
    /// again.
    /// </summary>
    private static void UpdateCachedListingFromApi(CachedListing cachedListing, Listing apiListing)
    {
        cachedListing.Title = apiListing.Title ?? string.Empty;
        cachedListing.OrganisationName = apiListing.OrganizationName;
        cachedListing.Description = apiListing.Description;
        cachedListing.ImageUrl = apiListing.ImageUrl;
        cachedListing.ReferralType = apiListing.ReferralType;
        cachedListing.ReferTo = apiListing.ReferTo;
        cachedListing.FullListingDataJson = JsonConvert.SerializeObject(apiListing, Formatting.None);
        cachedListing.IsActive = true;
        cachedListing.UpdatedAt = DateTime.UtcNow;
    }

    private bool ShouldUseCacheFirst()
    {
        // True when the device is offline or the API availability flag is false.
        return !_connectivityService.IsOnline || !_connectivityService.IsMidaToAvailable;
    }

    /// <summary>
    /// Runs the two steps in sequence: images first, then service details. Exceptions are logged
    /// rather than thrown, because nothing awaits this task.
    /// </summary>
    private async Task CacheImagesAndServiceDetailsAsync(List<Listing> listings, string organizationNorriFen)
    {
        try
        {
            _logger.LogInformation("[ListingsCacheService::CacheImagesAndServiceDetailsAsync] Starting background caching for {Count} listings",
                listings.Count);

            if (_imageCacheService != null)
            {
                await CacheListingImagesAsync(listings, organizationNorriFen);
            }

            if (_serviceDetailsCacheService != null)
            {
                var listingIds = listings.Select(l => l.Id).ToList();
                var cachedCount = await _serviceDetailsCacheService.CacheServiceDetailsForListingsAsync(listingIds, organizationNorriFen);

                _logger.LogInformation("[ListingsCacheService::CacheImagesAndServiceDetailsAsync] Cached service details for {Count}/{Total} listings",
                    cachedCount, listingIds.Count);
            }

            _logger.LogInformation("[ListingsCacheService::CacheImagesAndServiceDetailsAsync] Background caching completed");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ListingsCacheService::CacheImagesAndServiceDetailsAsync] Error during background caching");
        }
    }

    private async Task CacheListingImagesAsync(List<Listing> listings, string organizationNorriFen)
    {
        try
        {
            // Listings with a blank or null ImageUrl are left out of downloading and counting.
            var listingsWithImages = listings.Where(l => !string.IsNullOrWhiteSpace(l.ImageUrl)).ToList();

            if (!listingsWithImages.Any())
                return;

            _logger.LogInformation("[ListingsCacheService::CacheListingImagesAsync] Caching images for {Count} listings",
                listingsWithImages.Count);

            var imageUrls = listingsWithImages.Select(l => l.ImageUrl!).ToList();
            // The result is looked up by URL below, and null values are treated as failed
            // downloads.
            var imageResults = await _imageCacheService!.DownloadMultipleImagesAsync(imageUrls, 500);

            using var context = _dbContextFactory.CreateDbContext();

            // Each listing looks up its own active row in this organization. Listings sharing one
            // URL all get the same image, and rows deactivated since the update are skipped.
            foreach (var listing in listingsWithImages)
            {
                if (imageResults.TryGetValue(listing.ImageUrl!, out var base64Image) && base64Image != null)
                {
                    var cachedListing = await context.CachedListings
                        .FirstOrDefaultAsync(cl => cl.ListingId == listing.Id &&
                                                   cl.OrganizationNorriFen == organizationNorriFen &&
                                                   cl.IsActive);

                    if (cachedListing != null)
                    {
                        cachedListing.ThumbnailImageBase64 = base64Image;
                        cachedListing.UpdatedAt = DateTime.UtcNow;
                    }
                }
            }

            // One save covers every thumbnail set in the loop.
            await context.SaveChangesAsync();

            // Counts successful URLs while the total counts listings. Two listings sharing one
            // downloaded URL log 1/2.
            var successCount = imageResults.Count(kvp => kvp.Value != null);
            _logger.LogInformation("[ListingsCacheService::CacheListingImagesAsync] Successfully cached {SuccessCount}/{TotalCount} images",
                successCount, listingsWithImages.Count);
        }
        catch (Exception ex)
        {
            // Swallowed here, so the service-details step in the caller still runs after an image
            // failure.
            _logger.LogError(ex, "[ListingsCacheService::CacheListingImagesAsync] Error caching listing images");
        }
    }
}
