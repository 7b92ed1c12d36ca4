using VelraTix.Core.Models;


namespace VelraTix.Services.Interfaces;
/// <summary>
/// Service for caching organization settings to support offline functionality
/// </summary>
public interface IOrganizationSettingsCacheService
{
    /// <summary>
    /// Gets organization settings from API with fallback to cache
    /// </summary>
    /// <param name="organizationId">Organization ID</param>
    /// <param name="forceRefresh">If true, ignores cache and fetches fresh data</param>
    /// <returns>Organization settings</returns>
    Task<OrganizationSettings> GetOrganizationSettingsWithCacheAsync(string organizationId, bool forceRefresh = false);

    /// <summary>
    /// Caches organization settings from API
    /// </summary>
    /// <param name="organizationId">Organization ID</param>
    /// <param name="settings">Settings to cache</param>
    Task CacheOrganizationSettingsAsync(string organizationId, OrganizationSettings settings);

    /// <summary>
    /// Gets fallback settings from app config when both API and cache fail
    /// </summary>
    /// <returns>Default organization settings</returns>
    OrganizationSettings GetFallbackSettingsFromConfig();

    /// <summary>
    /// Clears all cached organization settings
    /// </summary>
    Task ClearCacheAsync();

    /// <summary>
    /// Gets cached settings info for debugging
    /// </summary>
    /// <returns>Cache info</returns>
    Task<(bool hasCachedData, DateTime? lastCached, string cachedOrgId)> GetCacheStatsAsync();
}
