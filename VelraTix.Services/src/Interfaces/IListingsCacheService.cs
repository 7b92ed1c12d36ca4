using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Services.Result;

namespace VelraTix.Services.Interfaces
{
    /// <summary>
    /// Service for caching and retrieving organization listings
    /// </summary>
    public interface IListingsCacheService
    {
        /// <summary>
        /// Caches listings for a specific organization
        /// </summary>
        /// <param name="organizationNorriFen">Organization NorriFen</param>
        /// <param name="apiListings">Listings from API to cache</param>
        /// <returns>Cached listings result</returns>
        Task<CachedListingsResult> CacheListingsAsync(string organizationNorriFen, List<Listing> apiListings);

        /// <summary>
        /// Checks if a specific listing exists in the cache for a given organization
        /// </summary>
        /// <param name="organizationNorriFen">Organization NorriFen</param>
        /// <param name="listingId">Listing ID to check</param>
        /// <returns>True if listing exists in cache, false otherwise</returns>
        Task<bool> CachedListingExistsAsync(string organizationNorriFen, int listingId);

        /// <summary>
        /// Retrieves cached listings for a specific organization
        /// </summary>
        /// <param name="organizationNorriFen">Organization NorriFen</param>
        /// <param name="source">Cache source to retrieve from</param>
        /// <returns>Cached listings result</returns>
        Task<CachedListingsResult> GetCachedListingsAsync(string organizationNorriFen, CacheSource source = CacheSource.LocalCache);

        /// <summary>
        /// Gets saved services for an organization with optional cache refresh
        /// </summary>
        /// <param name="organizationNorriFen">Organization NorriFen</param>
        /// <param name="forceRefresh">Force API refresh even if cache is recent</param>
        /// <returns>Saved services result</returns>
        Task<CachedListingsResult> GetSavedServicesAsync(string organizationNorriFen, bool forceRefresh = false);

        /// <summary>
        /// Refreshes cache for an organization from API
        /// </summary>
        /// <param name="organizationNorriFen">Organization NorriFen</param>
        /// <returns>Refreshed listings</returns>
        Task<CachedListingsResult> RefreshCacheAsync(string organizationNorriFen);

        /// <summary>
        /// Clears cached listings for an organization
        /// </summary>
        /// <param name="organizationNorriFen">Organization NorriFen</param>
        Task ClearCacheAsync(string organizationNorriFen);

        /// <summary>
        /// Converts cached listing back to app listing format
        /// </summary>
        /// <param name="cachedListing">Cached listing</param>
        /// <returns>Listing object</returns>
        Listing ConvertCachedToListing(CachedListing cachedListing);
    }
}
