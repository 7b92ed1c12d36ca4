using VelraTix.Core.Models.OfflineReferral;
using VelraTix.SharedLibrary.MidaTo.Models;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Interface for caching referral forms locally.
/// </summary>
public interface IReferralFormCacheService
{
    /// <summary>
    /// Gets a cached referral form for a listing.
    /// </summary>
    /// <param name="listingId">The listing ID.</param>
    /// <returns>Cached referral form, or null if not cached or expired.</returns>
    Task<ReferralForm?> GetCachedFormAsync(int listingId);

    /// <summary>
    /// Caches a referral form for a listing.
    /// </summary>
    /// <param name="listingId">The listing ID.</param>
    /// <param name="form">The referral form to cache.</param>
    Task CacheFormAsync(int listingId, ReferralForm form);

    /// <summary>
    /// Caches forms for multiple listings in the background.
    /// </summary>
    /// <param name="listings">Listings to cache forms for.</param>
    /// <param name="delayBetweenRequests">Delay between API requests in milliseconds.</param>
    /// <returns>Number of forms successfully cached.</returns>
    Task<int> CacheFormsForListingsAsync(List<CachedListing> listings, int delayBetweenRequests = 100);

    /// <summary>
    /// Checks if a form is cached for a listing.
    /// </summary>
    /// <param name="listingId">The listing ID.</param>
    /// <returns>True if a valid cached form exists.</returns>
    Task<bool> IsFormCachedAsync(int listingId);

    /// <summary>
    /// Invalidates the cached form for a listing, forcing a fresh fetch.
    /// </summary>
    /// <param name="listingId">The listing ID.</param>
    Task InvalidateFormAsync(int listingId);

    /// <summary>
    /// Clears all cached forms.
    /// </summary>
    Task ClearAllFormsAsync();

    /// <summary>
    /// Gets cache statistics for referral forms.
    /// </summary>
    Task<ReferralFormCacheStats> GetCacheStatsAsync();
}
