/*
 * Provides a database-backed cache of per-organization settings so the app can keep working when
 * the backend cannot be reached. Callers first ask GetOrganizationSettingsWithCacheAsync; a null
 * result means the caller should fetch from the API and then pass the result to
 * CacheOrganizationSettingsAsync, which upserts one row per organization. Reads prefer the
 * serialized JSON blob stored by UpdateCachedSettings and fall back to the individual columns when
 * that blob is absent or unreadable. When nothing usable exists offline, defaults are built from
 * App.config feature-flag keys. Each method opens its own short-lived context from the factory, so
 * no database state is shared between calls.
 */
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Data;
using VelraTix.Services.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;

namespace VelraTix.Services.Implementation
{
    public class OrganizationSettingsCacheService : IOrganizationSettingsCacheService
    {
        private readonly ILogger<OrganizationSettingsCacheService> _logger;
        /// <summary>
        /// Each public method creates and disposes its own context from this factory, so calls
        /// never share tracked entities.
        /// </summary>
        private readonly IDbContextFactory<VelraTixDbContext> _dbContextFactory;
        private readonly IConnectivityService _connectivityService;
        /// <summary>
        /// Freshness window measured against the cache row's UpdatedAt, which is the local write
        /// time and not the server's timestamp; a row written 23.5 hours ago is fresh, while one
        /// written 24 hours ago or more is stale.
        /// </summary>
        private const int CACHE_TTL_HOURS = 24;

        public OrganizationSettingsCacheService(
            ILogger<OrganizationSettingsCacheService> logger,
            IDbContextFactory<VelraTixDbContext> dbContextFactory,
            IConnectivityService connectivityService)
        {
            _logger = logger;
            _dbContextFactory = dbContextFactory;
            _connectivityService = connectivityService;
        }

        /// <summary>
        /// Returns settings, or null as a signal that the caller must fetch from the API. With
        /// forceRefresh set, the database is not read and null comes back unless an error occurs,
        /// even when offline.
        /// </summary>
        public async Task<OrganizationSettings> GetOrganizationSettingsWithCacheAsync(string organizationId, bool forceRefresh = false)
        {
            // A blank id never touches the database and yields config defaults, whether online or
            // offline.
            if (string.IsNullOrWhiteSpace(organizationId))
            {
                _logger.LogWarning("[OrganizationSettingsCacheService::GetOrganizationSettingsWithCacheAsync] Invalid organizationId");
                return GetFallbackSettingsFromConfig();
            }

            try
            {
                using var context = _dbContextFactory.CreateDbContext();
                
                // Check if we have cached settings
                if (!forceRefresh)
                {
                    // The lookup matches on OrganizationId alone, and only the first matching row
                    // is considered.
                    var cached = await context.CachedOrganizationSettings
                        .FirstOrDefaultAsync(c => c.OrganizationId == organizationId);

                    if (cached != null)
                    {
                        // Age is computed in UTC against the row's UpdatedAt. A row stored at
                        // 08:00 UTC and read at 14:00 UTC the next day is 30 hours old, so it
                        // skips the fresh branch and is used only when offline.
                        var age = DateTime.UtcNow - cached.UpdatedAt;
                        
                        // If cache is fresh (within TTL), use it
                        if (age.TotalHours < CACHE_TTL_HOURS)
                        {
                            _logger.LogInformation("[OrganizationSettingsCacheService::GetOrganizationSettingsWithCacheAsync] Using cached settings (age: {Age:F1} hours)", age.TotalHours);
                            return ConvertToOrganizationSettings(cached);
                        }
                        
                        // Cache is stale - only return it if we're offline (can't refresh anyway)
                        if (_connectivityService.IsOnline)
                        {
                            // Online: return null to indicate API refresh needed
                            return null;
                        }
                        else
                        {
                            // Offline: use stale cache as fallback
                            _logger.LogInformation("[OrganizationSettingsCacheService::GetOrganizationSettingsWithCacheAsync] Using stale cache (offline, age: {Age:F1} hours)", age.TotalHours);
                            return ConvertToOrganizationSettings(cached);
                        }
                    }
                }

                // No usable cache - return null to indicate API fetch needed
                return null;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[OrganizationSettingsCacheService::GetOrganizationSettingsWithCacheAsync] Error accessing cache");
                // A database failure while online returns null so the caller fetches from the API;
                // offline it yields config defaults.
                if (_connectivityService.IsOnline)
                {
                    return null;
                }
                return GetFallbackSettingsFromConfig();
            }
        }

        /// <summary>
        /// Upserts the cache row keyed by OrganizationId. Blank ids or null settings are ignored,
        /// and database errors are logged and swallowed, so a failed write leaves any earlier row
        /// in place and the caller is not told.
        /// </summary>
        public async Task CacheOrganizationSettingsAsync(string organizationId, OrganizationSettings settings)
        {
            if (string.IsNullOrWhiteSpace(organizationId) || settings == null)
            {
                _logger.LogWarning("[OrganizationSettingsCacheService::CacheOrganizationSettingsAsync] Invalid parameters");
                return;
            }

            try
            {
                using var context = _dbContextFactory.CreateDbContext();
                
                // Find existing cache or create new
                var cached = await context.CachedOrganizationSettings
                    .FirstOrDefaultAsync(c => c.OrganizationId == organizationId);

                // An existing row is modified in place and written back through the same context
                // by the SaveChangesAsync below.
                if (cached != null)
                {
                    UpdateCachedSettings(cached, settings);
                    // Refreshing UpdatedAt restarts the 24-hour freshness window used by the read
                    // path, while ServerUpdatedAt, set inside UpdateCachedSettings, keeps the
                    // server's own time separately.
                    cached.UpdatedAt = DateTime.UtcNow;
                    _logger.LogInformation("[OrganizationSettingsCacheService::CacheOrganizationSettingsAsync] Updated cached settings for org {OrgId}", organizationId);
                }
                else
                {
                    // A new row starts with identical CreatedAt and UpdatedAt values, and it must
                    // be added to the set before SaveChangesAsync for the insert to happen.
                    var newCache = new CachedOrganizationSettings
                    {
                        OrganizationId = organizationId,
                        CreatedAt = DateTime.UtcNow,
                        UpdatedAt = DateTime.UtcNow
                    };
                    UpdateCachedSettings(newCache, settings);
                    context.CachedOrganizationSettings.Add(newCache);
                    _logger.LogInformation("[OrganizationSettingsCacheService::CacheOrganizationSettingsAsync] Created new cache entry for org {OrgId}", organizationId);
                }

                await context.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[OrganizationSettingsCacheService::CacheOrganizationSettingsAsync] Error caching settings");
            }
        }

        /// <summary>
        /// Builds settings from App.config alone; it is called here for a blank organization id and
        /// for database failures while offline. ResilienceFilebackRateLimitEnabled and EnableJoyAI
        /// are fixed to false, and the other listed flags read their keys, each falling back to
        /// false when the key is missing or unparseable. Flags not named here keep whatever the
        /// settings type initialises them to.
        /// </summary>
        public OrganizationSettings GetFallbackSettingsFromConfig()
        {
            _logger.LogInformation("[OrganizationSettingsCacheService::GetFallbackSettingsFromConfig] Using App.config fallback settings");

            // In standalone mode (no backend API), feature flags default to disabled
            // unless enabled in App.config.
            return new OrganizationSettings
            {
                WidgetBehaviour = null,
                DisableBehaviourSettings = false,
                UpdatedAt = DateTime.UtcNow,
                FeatureFlags = new VelraTixFeatureFlags
                {
                    ResilienceFilebackRateLimitEnabled = false,
                    JoyTranscriberEnabled = GetConfigBool("FeatureFlags:EnableRecording", false),
                    JoyQuickFillEnabled = GetConfigBool("FeatureFlags:EnableQuickFill", false),
                    EnableJoyAI = false,
                    EnableJoyChat = GetConfigBool("FeatureFlags:EnableJoyChat", false),
                    EnableHealthCheck = GetConfigBool("FeatureFlags:EnableHealthCheck", false),
                    EnableClinicalAutoSwitch = GetConfigBool("FeatureFlags:EnableClinicalAutoSwitch", false)
                }
            };
        }

        /// <summary>
        /// Deletes every cached row for every organization in one save. Failures are only logged,
        /// so the cache can remain intact after a failed call.
        /// </summary>
        public async Task ClearCacheAsync()
        {
            try
            {
                using var context = _dbContextFactory.CreateDbContext();
                // The whole set is enumerated and marked for deletion, and the deletes are sent
                // when SaveChangesAsync runs.
                context.CachedOrganizationSettings.RemoveRange(context.CachedOrganizationSettings);
                await context.SaveChangesAsync();
                _logger.LogInformation("[OrganizationSettingsCacheService::ClearCacheAsync] Cache cleared");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[OrganizationSettingsCacheService::ClearCacheAsync] Error clearing cache");
            }
        }

        /// <summary>
        /// Reports on the most recently written row by UpdatedAt; with several organizations
        /// cached, it describes only that one.
        /// </summary>
        public async Task<(bool hasCachedData, DateTime? lastCached, string cachedOrgId)> GetCacheStatsAsync()
        {
            try
            {
                using var context = _dbContextFactory.CreateDbContext();
                var cached = await context.CachedOrganizationSettings
                    .OrderByDescending(c => c.UpdatedAt)
                    .FirstOrDefaultAsync();

                if (cached != null)
                {
                    return (true, cached.UpdatedAt, cached.OrganizationId);
                }

                return (false, null, null);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[OrganizationSettingsCacheService::GetCacheStatsAsync] Error getting cache stats");
                // An error returns the same tuple as an empty cache, so callers cannot tell the
                // two cases apart.
                return (false, null, null);
            }
        }

        /// <summary>
        /// Turns a cache row into settings. The JSON blob is used when it is non-empty and
        /// deserializes to a non-null object. An empty blob, a null result such as from the text
        /// "null", or a JsonException all lead to rebuilding from the individual columns.
        /// </summary>
        private OrganizationSettings ConvertToOrganizationSettings(CachedOrganizationSettings cached)
        {
            // Prefer the full JSON blob when present.
            if (!string.IsNullOrEmpty(cached.SettingsJson))
            {
                try
                {
                    var deserialized = JsonConvert.DeserializeObject<OrganizationSettings>(cached.SettingsJson);
                    if (deserialized != null)
                    {
                        // Fill in a missing UpdatedAt from the stored server timestamp,
                        // or from the cache row's own timestamp.
                        if (deserialized.UpdatedAt == null)
                        {
                            // Example: a blob without UpdatedAt, with ServerUpdatedAt null and the
                            // row's UpdatedAt at 09:00 UTC, yields settings with UpdatedAt 09:00
                            // UTC.
                            deserialized.UpdatedAt = cached.ServerUpdatedAt
                                                     ?? cached.UpdatedAt;
                        }
                        return deserialized;
                    }
                }
                catch (JsonException jsonEx)
                {
                    // Fall through to legacy column reconstruction if the blob is corrupt.
                    _logger.LogWarning(jsonEx,
                        "[OrganizationSettingsCacheService::ConvertToOrganizationSettings] Corrupt SettingsJson for org {OrgId} — falling back to legacy columns",
                        cached.OrganizationId);
                }
            }

            // Legacy reconstruction from the individual columns.
            var settings = new OrganizationSettings
            {
                WidgetBehaviour = cached.WidgetBehaviour,
                DisableBehaviourSettings = cached.DisableBehaviourSettings,
                UpdatedAt = cached.ServerUpdatedAt ?? cached.UpdatedAt,
                ProactiveAlertSchedule = cached.ProactiveAlertSchedule,
                FeatureFlags = new VelraTixFeatureFlags
                {
                    ResilienceFilebackRateLimitEnabled = cached.ResilienceFilebackRateLimitEnabled,
                    JoyTranscriberEnabled = cached.JoyTranscriberEnabled,
                    JoyQuickFillEnabled = cached.JoyQuickFillEnabled,
                    EnableJoyAI = cached.EnableJoyAI,
                    EnableJoyChat = cached.EnableJoyChat,
                    EnableHealthCheck = cached.EnableHealthCheck,
                    EnableMarketplaceSearch = cached.EnableMarketplaceSearch,
                    EnableWhatsappSignposting = cached.EnableWhatsappSignposting,
                    EnableQRisk3 = cached.EnableQRisk3,
                    EnableProactiveCareAlert = cached.EnableProactiveCareAlert,
                    EnableHealthCheckMandatoryFields = cached.EnableHealthCheckMandatoryFields,
                    EnableClinicalAutoSwitch = cached.EnableClinicalAutoSwitch,
                    EnableProcessWatcher = cached.EnableProcessWatcher,
                    ShowVelraTixWeb = cached.ShowVelraTixWeb
                }
            };

            // The column path uses the same timestamp preference as the blob path: the server time
            // first, then the row's own write time.
            return settings;
        }

        /// <summary>
        /// Writes only SettingsJson and ServerUpdatedAt. The individual flag columns read by the
        /// column path are not set here and keep whatever the row already held. Callers set the
        /// row's UpdatedAt themselves.
        /// </summary>
        private void UpdateCachedSettings(CachedOrganizationSettings cached, OrganizationSettings settings)
        {
            // Store the full blob so cache reads don't lose data.
            cached.SettingsJson = JsonConvert.SerializeObject(settings);
            // Persist the server's UpdatedAt explicitly.
            cached.ServerUpdatedAt = settings.UpdatedAt;
        }

        /// <summary>
        /// Reads one appSettings key through System.Configuration and returns defaultValue when the
        /// key is absent, blank or not a boolean.
        /// </summary>
        private bool GetConfigBool(string key, bool defaultValue)
        {
            try
            {
                var value = ConfigurationManager.AppSettings[key];
                if (string.IsNullOrWhiteSpace(value))
                {
                    return defaultValue;
                }
                // Convert.ToBoolean accepts only "true" or "false", ignoring case. A value such as
                // "yes" or "1" throws FormatException, which the catch turns into the default with
                // a logged warning.
                return Convert.ToBoolean(value);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "[OrganizationSettingsCacheService::GetConfigBool] Error reading config key {Key}", key);
                return defaultValue;
            }
        }
    }
}
