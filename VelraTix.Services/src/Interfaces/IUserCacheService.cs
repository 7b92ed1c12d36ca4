using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Service for caching user information for offline referral processing.
/// Stores user IDs, names, and associated products to enable offline referrals
/// when the GET /users endpoint is unavailable.
/// </summary>
public interface IUserCacheService
{
    /// <summary>
    /// Cache or update user information from an API response or local storage
    /// </summary>
    /// <param name="user">The user object to cache</param>
    /// <param name="norriFen">The NorriFen associated with this user event</param>
    /// <param name="clinicalSystem">The clinical system (e.g., "ALTATEC", "Vision")</param>
    /// <param name="organization">The organization context</param>
    /// <returns>The cached user record</returns>
    Task<CachedUser?> CacheUserAsync(User user, string norriFen, string clinicalSystem, ClinicalSystemOrganisation organization = null);

    /// <summary>
    /// Get a cached user by clinical user ID
    /// </summary>
    /// <param name="userIdentifier">The clinical user ID (UserIdentifier)</param>
    /// <param name="norriFen">The NorriFen (for isolation)</param>
    /// <param name="clinicalSystem">The clinical system (for isolation)</param>
    /// <returns>The cached user, or null if not found</returns>
    Task<CachedUser?> GetCachedUserAsync(string userIdentifier, string norriFen, string clinicalSystem);

    /// <summary>
    /// Get the last accessed user for a specific NorriFen and clinical system (most recent)
    /// </summary>
    Task<CachedUser?> GetLastAccessedUserAsync(string norriFen, string clinicalSystem);

    /// <summary>
    /// Convert cached user back to API User model
    /// </summary>
    User ToUser(CachedUser cachedUser);

    /// <summary>
    /// Get all cached users for a specific NorriFen and clinical system
    /// </summary>
    Task<List<CachedUser>> GetCachedUsersAsync(string norriFen, string clinicalSystem);

    /// <summary>
    /// Cleanup expired user cache entries
    /// </summary>
    /// <param name="ttlHours">TTL in hours (default 7 days = 168 hours)</param>
    /// <returns>Number of entries deleted</returns>
    Task<int> CleanupExpiredCacheAsync(int ttlHours = 168);

    /// <summary>
    /// Get cache statistics
    /// </summary>
    Task<UserCacheStats> GetCacheStatsAsync();
}
