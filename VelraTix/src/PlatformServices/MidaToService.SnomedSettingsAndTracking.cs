/*
 * Fetches SNOMED codes and organisation settings from endpoints under VelraTixApiUrl, sends
 * analytics and fileback events, and maps a patient into an insights payload. The cache-aware
 * wrappers GetSnomedCodesWithCache and FetchOrganizationSettingsWithCache check an optional cache
 * service first, call the plain HTTP fetchers on a miss, and write the answer back. When something
 * fails they fall back to cached or configuration values. Both settings paths also set the static
 * enableJoyChat flag, which every instance shares. TrackEvent and TrackAnonymousEvent post events
 * directly, or queue them with the pending event service when the connectivity service reports
 * offline or the post fails.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.Broker;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Data;
using VelraTix.Models.MidaTo;
using VelraTix.SessionManager.Interface;
using VelraTix.Services.Interfaces;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace VelraTix.PlatformServices
{
    public partial class MidaToService
    {
        /// <summary>
        /// Builds the URL by plain concatenation without encoding listingId, so the empty default
        /// sends "listing_id=" with no value. Every failure path returns an empty list instead of
        /// throwing, so callers cannot tell a failed request from a listing with no codes.
        /// </summary>
        public async Task<List<SnomedCode>> GetSnomedCodes(string listingId = "")
        {
            _logger.LogInformation("[MidaToService::GetReferralForm] Fetching SNOMED codes");

            string apiUrl = VelraTixApiUrl + "/snomed_codes?listing_id=" + listingId;

            try
            {
                _logger.LogInformation("GetSnomedCodes: Sending Joy request: {url}", apiUrl);
                // A null response from GetSafeAsync ends the call with an empty list, and nothing
                // more is logged here.
                using var response = await _safeHttp.GetSafeAsync(_client, apiUrl, nameof(GetSnomedCodes));

                if (response == null)
                {
                    return new List<SnomedCode>();
                }

                _logger.LogInformation("GetSnomedCodes: Response: {code}", response.StatusCode);
                // A non-2xx status throws HttpRequestException, which the first catch handles;
                // only a 401 gets a warning, and any other status returns an empty list quietly.
                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync();

                // A body of "null" deserialises to null, which becomes an empty list so callers
                // can call Any() without a null check.
                var snomedCodes = JsonConvert.DeserializeObject<List<SnomedCode>>(content);
                return snomedCodes ?? new List<SnomedCode>();
            }
            catch (HttpRequestException ex)
            {
                if (ex.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    _logger?.LogWarning(ex, "Unauthorized call, please check the Joy Easy Connect setting in MidaTo: {Message} {StackTrace} {InnerException}", ex.Message, ex.StackTrace, ex.InnerException);
                }
                return new List<SnomedCode>();
            }
            catch (JsonSerializationException ex)
            {
                // Only the general handler below reports to Rollbar; this handler just logs.
                _logger.LogError("Error deserializing SNOMED codes: {Message} {StackTrace}", ex.Message, ex.StackTrace);
                return new List<SnomedCode>();
            }
            catch (Exception ex)
            {
                _logger.LogError("Error retrieving SNOMED codes: {Message} {StackTrace}", ex.Message, ex.StackTrace);
                // Any other error is logged and also sent to Rollbar, then swallowed like the
                // other cases.
                Rollbar.RollbarLocator.RollbarInstance.Error("Error retrieving SNOMED codes: " + ex.Message + " " + ex.StackTrace);
                return new List<SnomedCode>();
            }
        }

        /// <summary>
        /// Get SNOMED codes with cache-first strategy, optionally scoped to a listing.
        /// </summary>
        public async Task<List<SnomedCode>> GetSnomedCodesWithCache(string listingId = "")
        {
            // Order is listing or general cache, then the API, then a write back to the cache. A
            // final cache read serves as a fallback only when an exception escapes.
            _logger.LogInformation("[MidaToService::GetSnomedCodesWithCache] Getting SNOMED codes for listing {ListingId}", listingId);

            try
            {
                // Decides which cache scope applies. "42" gives 42, which selects the
                // listing-scoped cache for listing 42. "", "abc" and "-3" give 0 or a negative
                // value and fall to the general cache. The API call below still receives the raw
                // string either way.
                int parsedListingId = int.TryParse(listingId, out int lid) ? lid : 0;

                // Check cache first - use listing-specific or general based on parameter
                if (_snomedCacheService != null)
                {
                    List<SnomedCode> cachedCodes;

                    if (!string.IsNullOrEmpty(listingId) && parsedListingId > 0)
                    {
                        cachedCodes = await _snomedCacheService.GetCachedSnomedCodesAsync(parsedListingId);
                    }
                    else
                    {
                        cachedCodes = await _snomedCacheService.GetCachedSnomedCodesAsync();
                    }

                    // An empty cached list counts as a miss, so a listing cached with no codes is
                    // fetched from the API again each time.
                    if (cachedCodes.Any())
                    {
                        _logger.LogInformation("[MidaToService::GetSnomedCodesWithCache] Using {Count} cached SNOMED codes for listing {ListingId}",
                            cachedCodes.Count, listingId);
                        return cachedCodes;
                    }
                }

                // Cache miss or unavailable - fetch from API
                var apiCodes = await GetSnomedCodes(listingId);

                // An empty API result is never cached, which covers the failure case because
                // GetSnomedCodes returns an empty list when it fails. The next call therefore
                // retries the API instead of serving a stored empty list.
                if (apiCodes.Any() && _snomedCacheService != null)
                {
                    // Cache the result for future use
                    if (!string.IsNullOrEmpty(listingId) && parsedListingId > 0)
                    {
                        // Puts the listing into the listings cache before its codes are stored.
                        // The bool result is not checked, so the codes are cached even when the
                        // listing could not be added.
                        await EnsureListingExistsForSnomedCacheAsync(parsedListingId);
                        await _snomedCacheService.CacheSnomedCodesAsync(parsedListingId, apiCodes);
                        _logger.LogInformation("[MidaToService::GetSnomedCodesWithCache] Cached {Count} SNOMED codes for listing {ListingId}",
                            apiCodes.Count, listingId);
                    }
                    else
                    {
                        await _snomedCacheService.CacheSnomedCodesAsync(apiCodes);
                        _logger.LogInformation("[MidaToService::GetSnomedCodesWithCache] Cached {Count} general SNOMED codes", apiCodes.Count);
                    }
                }

                // May be empty, either because the listing has no codes or because the fetch
                // failed.
                return apiCodes;
            }
            catch (Exception ex)
            {
                // GetSnomedCodes catches its own errors, so exceptions here come from the cache
                // service or from the listing step in EnsureListingExistsForSnomedCacheAsync.
                _logger.LogError(ex, "[MidaToService::GetSnomedCodesWithCache] Error getting SNOMED codes for listing {ListingId}", listingId);

                // If API fails, try to return cached data as additional fallback
                if (_snomedCacheService != null)
                {
                    try
                    {
                        List<SnomedCode> fallbackCodes;

                        // Only a positive numeric id reads the listing-scoped cache, matching
                        // the main path.
                        if (!string.IsNullOrEmpty(listingId) && int.TryParse(listingId, out int parsedListingId) && parsedListingId > 0)
                        {
                            // The parse is repeated because parsedListingId from the try block is
                            // out of scope here. It applies the same positive-id rule, so the
                            // fallback reads the same scope as the first cache check.
                            fallbackCodes = await _snomedCacheService.GetCachedSnomedCodesAsync(parsedListingId);
                        }
                        else
                        {
                            fallbackCodes = await _snomedCacheService.GetCachedSnomedCodesAsync();
                        }

                        if (fallbackCodes.Any())
                        {
                            _logger.LogWarning("[MidaToService::GetSnomedCodesWithCache] Using cached SNOMED codes as fallback for listing {ListingId}",
                                listingId);
                            // Can return codes after a failed cache write, for example when the
                            // read succeeds but CacheSnomedCodesAsync threw.
                            return fallbackCodes;
                        }
                    }
                    catch (Exception cacheEx)
                    {
                        _logger.LogError(cacheEx, "[MidaToService::GetSnomedCodesWithCache] Cache fallback also failed for listing {ListingId}", listingId);
                    }
                }
            }

            // Reached only from the catch path when no fallback codes were found, or when there is
            // no cache service. Every path in the try block returns earlier.
            return new List<SnomedCode>();
        }

        /// <summary>
        /// Returns true when the listing was already cached or has just been added from the service
        /// details. Returns false when there is no listings cache, NorriFen is empty, or the details
        /// are missing or have a non-positive Id.
        /// </summary>
        private async Task<bool> EnsureListingExistsForSnomedCacheAsync(int listingId)
        {
            // Both the listings cache and a NorriFen value are needed, because the listings cache
            // is keyed by NorriFen.
            if (_listingsCacheService == null || string.IsNullOrEmpty(NorriFen))
            {
                return false;
            }

            // An existing entry short-circuits, so GetServiceDetails is called only for listings
            // not yet cached.
            if (await _listingsCacheService.CachedListingExistsAsync(NorriFen, listingId))
            {
                return true;
            }

            // The details are treated as missing when they are null or carry an Id of zero or
            // less. In that case nothing is written and the caller gets false.
            ServiceDetails? details = await GetServiceDetails(listingId);
            if (details == null || details.Id <= 0)
            {
                _logger.LogWarning("[MidaToService::EnsureListingExistsForSnomedCacheAsync] Unable to fetch listing details for listing {ListingId}", listingId);
                return false;
            }

            var listing = MapServiceDetailsToListing(details);
            // Writes a one-element list under the current NorriFen; only this listing is passed
            // in.
            await _listingsCacheService.CacheListingsAsync(NorriFen, new List<Listing> { listing });

            _logger.LogInformation("[MidaToService::EnsureListingExistsForSnomedCacheAsync] Added listing {ListingId} to cached_listings from service_details", listingId);
            return true;
        }

        private static Listing MapServiceDetailsToListing(ServiceDetails details)
        {
            // Null strings become empty strings and null Categories becomes an empty list, so the
            // cached Listing carries no nulls in these fields. Image maps to ImageUrl and
            // ServiceWeblink to ExternalReferralLink.
            return new Listing
            {
                Id = details.Id,
                Title = details.Title ?? string.Empty,
                Description = details.Description ?? string.Empty,
                OrganizationName = details.OrganizationName ?? string.Empty,
                ImageUrl = details.Image ?? string.Empty,
                Categories = details.Categories ?? new List<string>(),
                ReferralType = details.ReferralType ?? string.Empty,
                ReferTo = details.ReferTo ?? string.Empty,
                ExternalReferralLink = details.ServiceWeblink ?? string.Empty
            };
        }

        /// <summary>
        /// Background sync method to cache SNOMED codes for multiple listings
        /// </summary>
        public async Task<int> CacheSnomedCodesForListingsAsync(List<CachedListing> listings, int delayMs = 100)
        {
            // Returns how many listings ended up with codes in the cache. Already cached and newly
            // cached listings count; offline skips and failures do not. With 5 listings, 2 already
            // cached, 1 skipped offline and 2 newly cached, the result is 4.
            if (_snomedCacheService == null)
            {
                _logger.LogWarning("[MidaToService::CacheSnomedCodesForListingsAsync] SNOMED cache service not available");
                return 0;
            }

            // Runs before the try block, so listings must not be null.
            if (!listings.Any())
            {
                _logger.LogDebug("[MidaToService::CacheSnomedCodesForListingsAsync] No listings provided");
                return 0;
            }

            _logger.LogInformation("[MidaToService::CacheSnomedCodesForListingsAsync] Starting background sync for {Count} listings", listings.Count);

            int successCount = 0;

            foreach (var listing in listings)
            {
                try
                {
                    // Check if already cached
                    if (await _snomedCacheService.AreSnomedCodesCachedAsync(listing.ListingId))
                    {
                        _logger.LogDebug("[MidaToService::CacheSnomedCodesForListingsAsync] SNOMED codes already cached for listing {ListingId}", listing.ListingId);
                        successCount++;
                        continue;
                    }

                    // Check connectivity
                    if (!_connectivityService.IsOnline || !_connectivityService.IsMidaToAvailable)
                    {
                        _logger.LogWarning("[MidaToService::CacheSnomedCodesForListingsAsync] Offline - skipping SNOMED codes fetch for listing {ListingId}", listing.ListingId);
                        continue;
                    }

                    // Fetch codes for this specific listing
                    var snomedCodes = await GetSnomedCodes(listing.ListingId.ToString());

                    // Cache them
                    var cached = await _snomedCacheService.CacheSnomedCodesForListingAsync(listing.ListingId, snomedCodes);
                    // A false result from the cache service just leaves the count unchanged; there
                    // is no retry.
                    if (cached)
                    {
                        successCount++;
                        _logger.LogDebug("[MidaToService::CacheSnomedCodesForListingsAsync] Cached {Count} SNOMED codes for listing {ListingId}",
                            snomedCodes.Count, listing.ListingId);
                    }

                    // Add delay to prevent API rate limiting
                    if (delayMs > 0)
                    {
                        // The pause happens only after a fetch attempt that did not throw. An
                        // exception skips straight to the catch, so the next request follows
                        // without waiting.
                        await Task.Delay(delayMs);
                    }
                }
                catch (Exception ex)
                {
                    // A failure for one listing is logged, and the loop moves on to the next
                    // listing.
                    _logger.LogWarning(ex, "[MidaToService::CacheSnomedCodesForListingsAsync] Failed to cache SNOMED codes for listing {ListingId}", listing.ListingId);
                }
            }

            _logger.LogInformation("[MidaToService::CacheSnomedCodesForListingsAsync] Completed: {Success}/{Total} listings processed", successCount, listings.Count);

            return successCount;
        }

        /// <summary>
        /// Returns a default OrganizationSettings object on a null response, a non-success status,
        /// a failure or a "null" body. Only a successful parse updates enableJoyChat.
        /// </summary>
        public async Task<OrganizationSettings> FetchOrganizationSettings(string organizationId)
        {
            string apiUrl = VelraTixApiUrl + "/organization_settings" + "?joy_organization_id=" + organizationId;

            // Starts as a new default object, so the early return below and the non-success path
            // hand back defaults instead of null.
            OrganizationSettings? organizationSettings = new OrganizationSettings();
            try
            {
                using var response = await _safeHttp.GetSafeAsync(_client, apiUrl, nameof(FetchOrganizationSettings));

                if (response == null)
                {
                    return organizationSettings;
                }

                if (response.IsSuccessStatusCode)
                {
                    var jsonResponse = await response.Content.ReadAsStringAsync();

                    if (jsonResponse == null)
                    {
                        throw new ArgumentNullException(nameof(jsonResponse));
                    }

                    // A body of "null" sets this to null; the check at the end replaces it with a
                    // new default object.
                    organizationSettings = JsonConvert.DeserializeObject<OrganizationSettings>(jsonResponse);

                    if (organizationSettings != null)
                    {
                        bool enableJoychat = false;

                        // A missing key converts to false. A value that is not a boolean string
                        // throws FormatException, which the catch logs. The settings already
                        // parsed are still returned in that case, and enableJoyChat stays as it
                        // was.
                        bool appConfigFlag = Convert.ToBoolean(ConfigurationManager.AppSettings["FeatureFlags:EnableJoyChat"]);

                        enableJoychat = organizationSettings.FeatureFlags.EnableJoyChat;
                        // The result is the organisation flag OR the config flag, so config can
                        // switch JoyChat on but never off. Org false with config true gives true;
                        // org true with config false gives true.
                        if (!enableJoychat && appConfigFlag)
                        {
                            enableJoychat = appConfigFlag;
                        }

                        // A static field, so this write affects every MidaToService instance.
                        MidaToService.enableJoyChat = enableJoychat;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger?.LogError("Error checking organization settings: {Message} {StackTrace}", ex.Message, ex.StackTrace);
            }

            if (organizationSettings != null)
            {
                return organizationSettings;
            }

            return new OrganizationSettings();
        }

        /// <summary>
        /// Order is cache, then API with a write back, then configuration defaults from the cache
        /// service when an exception escapes.
        /// </summary>
        public async Task<OrganizationSettings> FetchOrganizationSettingsWithCache(string organizationId, bool forceRefresh = false)
        {
            _logger?.LogInformation("[MidaToService::FetchOrganizationSettingsWithCache] Fetching organization settings for org {OrgId}, forceRefresh: {ForceRefresh}",
                organizationId, forceRefresh);

            try
            {
                // Try cache first if service is available
                if (_organizationSettingsCacheService != null)
                {
                    // No cached settings, or a stale cache while online, comes back null: the
                    // organisation API is then called below and its answer cached.
                    var cachedSettings = await _organizationSettingsCacheService.GetOrganizationSettingsWithCacheAsync(organizationId, forceRefresh);
                    // A non-null result ends the call here, so neither the API nor the cache write
                    // runs.
                    if (cachedSettings != null)
                    {

                        _logger?.LogInformation("[MidaToService::FetchOrganizationSettingsWithCache] Using cached organization settings");

                        // Apply JoyChat setting
                        if (cachedSettings.FeatureFlags != null)
                        {
                            // Applies the same OR rule as FetchOrganizationSettings. It is skipped
                            // when FeatureFlags is null, and enableJoyChat then keeps its earlier
                            // value.
                            bool enableJoychat = cachedSettings.FeatureFlags.EnableJoyChat;
                            bool appConfigFlag = Convert.ToBoolean(ConfigurationManager.AppSettings["FeatureFlags:EnableJoyChat"]);
                            if (!enableJoychat && appConfigFlag)
                            {
                                enableJoychat = appConfigFlag;
                            }
                            MidaToService.enableJoyChat = enableJoychat;
                        }

                        return cachedSettings;
                    }
                }

                // Fallback to original method if caching service is not available
                var apiSettings = await FetchOrganizationSettings(organizationId);

                // Cache the result if cache service is available
                if (_organizationSettingsCacheService != null)
                {
                    // FetchOrganizationSettings catches its own failures and returns a default
                    // object. That default object is therefore cached here just as a real answer
                    // would be.
                    await _organizationSettingsCacheService.CacheOrganizationSettingsAsync(organizationId, apiSettings);
                    _logger?.LogInformation("[MidaToService::FetchOrganizationSettingsWithCache] Cached organization settings from API");
                }

                return apiSettings;
            }
            catch (Exception ex)
            {
                // Exceptions reaching this point come from the cache service calls, because
                // FetchOrganizationSettings does not let its own errors escape.
                _logger?.LogError(ex, "[MidaToService::FetchOrganizationSettingsWithCache] Error fetching organization settings");

                // Fallback to App.config values if we have cache service
                if (_organizationSettingsCacheService != null)
                {
                    _logger?.LogInformation("[MidaToService::FetchOrganizationSettingsWithCache] Using App.config fallback due to error");
                    var fallbackSettings = _organizationSettingsCacheService.GetFallbackSettingsFromConfig();

                    // Apply JoyChat setting from fallback
                    if (fallbackSettings.FeatureFlags != null)
                    {
                        // Here the flag is taken straight from the configuration fallback, without
                        // the OR with the app setting used on the other paths.
                        MidaToService.enableJoyChat = fallbackSettings.FeatureFlags.EnableJoyChat;
                    }

                    return fallbackSettings;
                }

                // With no cache service, the caller gets default settings and enableJoyChat keeps
                // its earlier value.
                return new OrganizationSettings();
            }
        }

        public async Task TrackEvent(AmplitudeItem ai)
        {
            // UnknownSignInFailureCategory fills in the role when no user is signed in; it is also
            // the default event type for the queue.
            ai.user_role = _sessionManager.HasUser ? _sessionManager.CurrentUser.JobRole : UnknownSignInFailureCategory;
            // A caller-supplied organisation id is kept only when PreserveOrganizationId is set
            // and the id is non-empty. Otherwise the current NorriFen overwrites it.
            if (!ai.PreserveOrganizationId || string.IsNullOrEmpty(ai.joy_organization_id))
            {
                ai.joy_organization_id = NorriFen;
            }
            // A caller-supplied clinical system is kept; only an empty one is filled in from
            // ClinicalSystem.
            if (string.IsNullOrEmpty(ai.clinical_system))
            {
                ai.clinical_system = ClinicalSystem.ToString();
            }

            // Serialised once, after the fields above are filled in, so the direct post and any
            // queued copy carry the same JSON.
            string jsonContent = JsonConvert.SerializeObject(ai);
            // LastChecked equal to DateTime.MinValue means connectivity has never been checked. In
            // that case the event is posted even if the flags read offline, and a failed post is
            // then queued by the catch below.
            bool hasHadSuccessfulConnection = _connectivityService.LastChecked != DateTime.MinValue;
            bool isOffline = !_connectivityService.IsOnline || !_connectivityService.IsMidaToAvailable;

            if (hasHadSuccessfulConnection && isOffline)
            {
                if (_pendingAmplitudeEventService != null)
                {
                    try
                    {
                        // false marks the queued event as non-anonymous, which keeps it apart from
                        // TrackAnonymousEvent entries.
                        await _pendingAmplitudeEventService.CacheEventAsync(jsonContent, ai.event_type ?? UnknownSignInFailureCategory, false);
                        _logger.LogInformation("[MidaToService:TrackEvent] => Cached event for offline sync: {eventType}", ai.event_type);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError("[MidaToService:TrackEvent] => Error caching event: {ex}", ex);
                    }
                }
                else
                {
                    _logger.LogDebug("[MidaToService:TrackEvent] => Skipping event tracking while offline: {eventType}", ai.event_type);
                }

                // Returns without posting whether or not the event was queued. With no pending
                // event service, the event is dropped.
                return;
            }

            // Construct the API endpoint
            string apiUrl = $"{VelraTixApiUrl}/amplitude_track";

            // Uses _client directly, not _safeHttp, so transport errors and non-2xx statuses both
            // raise exceptions that reach the catch below.
            try
            {
                // Log the JSON content for debugging
                _logger.LogInformation("[MidaToService:TrackEvent] => Event captured: {json}", jsonContent);

                // Create the HTTP request content
                using StringContent jsonContentObj = new StringContent(jsonContent, Encoding.UTF8, "application/json");

                // Send the POST request
                using var response = await _client.PostAsync(apiUrl, jsonContentObj);

                // Ensure the request was successful
                response.EnsureSuccessStatusCode();
            }
            catch (Exception ex)
            {
                // A failed post is queued for retry with the same JSON, including the organisation
                // id and role chosen above.
                _logger.LogError("Error sending event: {ex}", ex);

                if (_pendingAmplitudeEventService != null)
                {
                    try
                    {
                        await _pendingAmplitudeEventService.CacheEventAsync(jsonContent, ai.event_type ?? UnknownSignInFailureCategory, false);
                        _logger.LogInformation("[MidaToService:TrackEvent] => Cached failed event for retry: {eventType}", ai.event_type);
                    }
                    catch (Exception cacheEx)
                    {
                        _logger.LogError("[MidaToService:TrackEvent] => Error caching failed event: {ex}", cacheEx);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same offline and retry flow as TrackEvent, but posts to the anonymous
        /// endpoint and adds a jct token and a time field to the event.
        /// </summary>
        public async Task TrackAnonymousEvent(AmplitudeItem ai)
        {
            ai.user_role = _sessionManager.HasUser ? _sessionManager.CurrentUser.JobRole : UnknownSignInFailureCategory;
            // Anonymous events always take the current NorriFen and ignore PreserveOrganizationId.
            ai.joy_organization_id = NorriFen;
            if (string.IsNullOrEmpty(ai.clinical_system))
            {
                ai.clinical_system = ClinicalSystem.ToString();
            }

            // EpochTime.GetIntDate gives whole seconds since the Unix epoch. The same string feeds
            // the token and the time field, so the two match.
            string unixTimeStamp = EpochTime.GetIntDate(DateTime.UtcNow).ToString();
            // Null clinical_system or device_id becomes an empty string before the token is built.
            string newToken = EncryptAnonymousToken(unixTimeStamp, ai.clinical_system ?? "", ai.device_id ?? "");

            ai.jct = newToken;
            ai.time = unixTimeStamp;

            // Serialised after jct and time are set, so a queued anonymous event keeps the token
            // and timestamp from when it was captured.
            string jsonContent = JsonConvert.SerializeObject(ai);
            bool hasHadSuccessfulConnection = _connectivityService.LastChecked != DateTime.MinValue;
            bool isOffline = !_connectivityService.IsOnline || !_connectivityService.IsMidaToAvailable;

            if (hasHadSuccessfulConnection && isOffline)
            {
                if (_pendingAmplitudeEventService != null)
                {
                    try
                    {
                        // true marks the queued event as anonymous.
                        await _pendingAmplitudeEventService.CacheEventAsync(jsonContent, ai.event_type ?? UnknownSignInFailureCategory, true);
                        _logger.LogInformation("[MidaToService:TrackAnonymousEvent] => Cached anonymous event for offline sync: {eventType}", ai.event_type);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError("[MidaToService:TrackAnonymousEvent] => Error caching anonymous event: {ex}", ex);
                    }
                }
                else
                {
                    _logger.LogDebug("[MidaToService:TrackAnonymousEvent] => Skipping anonymous event tracking while offline: {eventType}", ai.event_type);
                }

                return;
            }

            string apiUrl = $"{VelraTixApiUrl}/amplitude_track_anonymous";

            try
            {
                _logger.LogInformation("[MidaToService:TrackAnonymousEvent] => Anonymous event captured: {json}", jsonContent);

                using StringContent jsonContentObj = new StringContent(jsonContent, Encoding.UTF8, "application/json");
                using var response = await _client.PostAsync(apiUrl, jsonContentObj);
                response.EnsureSuccessStatusCode();
            }
            catch (Exception ex)
            {
                // The retry copy is the JSON built above, so it carries the original jct and time
                // values.
                _logger.LogError("Error sending anonymous event: {ex}", ex);

                if (_pendingAmplitudeEventService != null)
                {
                    try
                    {
                        await _pendingAmplitudeEventService.CacheEventAsync(jsonContent, ai.event_type ?? UnknownSignInFailureCategory, true);
                        _logger.LogInformation("[MidaToService:TrackAnonymousEvent] => Cached failed anonymous event for retry: {eventType}", ai.event_type);
                    }
                    catch (Exception cacheEx)
                    {
                        _logger.LogError("[MidaToService:TrackAnonymousEvent] => Error caching failed anonymous event: {ex}", cacheEx);
                    }
                }
            }
        }

        /// <summary>
        /// Posts a fileback record through _safeHttp. Errors are logged and sent to Rollbar instead
        /// of thrown, and the caller gets an empty FilebackApiResponse.
        /// </summary>
        public async Task<FilebackApiResponse> LogFilebackEvent(
    FilebackModel fileback,
    ClinicalSystem clinicalSystem,
    string deviceId,
    User currentUser,
    string status             = "",
    string functionType       = "",
    string errorMessage       = "")
        {
            _logger.LogDebug("Fileback event captured for client record ID: {ClientRecordId}", fileback.ClientRecordId);
            // Initialize the response object
            var filebackApiResponse = new FilebackApiResponse();
            // Compute time/hash from the new fields
            string unixTimeStamp = EpochTime.GetIntDate(DateTime.UtcNow).ToString();
            string machineId     = MachineId;
            // The token is built from MachineId. The caller's deviceId is sent only as the
            // separate device_id field.
            string newToken      = EncryptAnonymousToken(
                                       unixTimeStamp,
                                       clinicalSystem.ToString(),
                                       machineId
                                   );
            // Build the URL directly
            string apiUrl = $"{VelraTixApiUrl}/log_fileback";
            try
            {
                // Optional arguments default to empty strings, so status, function_type and
                // error_message are always present in the JSON. user_identifier is null when
                // currentUser is null.
                var payload = new
                {
                    machine_id       = MachineId,
                    client_record_id = fileback.ClientRecordId,
                    issued_at        = fileback.IssuedAt.ToString(),
                    app_version      = Assembly.GetEntryAssembly().GetName().Version.ToString(),
                    device_id        = deviceId,
                    user_identifier  = currentUser?.Identifier,
                    system           = clinicalSystem.ToString(),
                    jct              = newToken,
                    function_type    = functionType,
                    error_message    = errorMessage,
                    time             = unixTimeStamp,
                    status
                };

                string jsonContent = JsonConvert.SerializeObject(payload);

                using (var jsonContentObj = new StringContent(jsonContent, Encoding.UTF8, "application/json"))
                using (var response = await _safeHttp.PostSafeAsync(_client, apiUrl, jsonContentObj, nameof(LogFilebackEvent)))
                {
                    // A null response returns the empty response object created at the start.
                    if (response == null)
                    {
                        return filebackApiResponse;
                    }

                    // The status code is not checked, so an error body is deserialised the same
                    // way. A "null" body makes the returned value null.
                    string responseBody = await response.Content.ReadAsStringAsync();
                    filebackApiResponse = JsonConvert.DeserializeObject<FilebackApiResponse>(responseBody);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("Error logging fileback event: {ex}", ex);
                // Unlike the tracking methods, a fileback failure is not queued for retry.
                Rollbar.RollbarLocator.RollbarInstance.Error($"Error logging fileback event: {ex}");
            }
            return filebackApiResponse;
        }

        /// <summary>
        /// Builds an InsightsPayload from the given Patient and session context.
        /// Centralises the patient→payload mapping so callers don't need to repeat it
        /// and so the mapping can be unit-tested in isolation.
        /// </summary>
        public InsightsPayload BuildInsightsPayload(Patient patient, bool risingRisk)
        {
            // A null patient returns an empty payload before any session data is read.
            if (patient == null)
            {
                _logger.LogWarning("[MidaToService::BuildInsightsPayload] Patient is null — returning empty payload");
                return new InsightsPayload();
            }

            InsightsUser insightsUser;
            // Needs both the session manager and the clinical manager. If either is null, the user
            // block is empty, but the patient fields below are still filled in.
            if (_sessionManager != null && _clinicalManager != null)
            {
                var org = _sessionManager.CurrentOrganization;
                var user = _sessionManager.CurrentUser;
                insightsUser = new InsightsUser
                {
                    JoyOrganisationId = org?.NorriFen ?? "",
                    Organisation = org?.Name ?? "",
                    OdsCode = org?.Code ?? "",
                    ClinicalSystem = _clinicalManager.ClinicalSystem.ToString(),
                    User = user?.FullName ?? "",
                    JobRole = user?.JobRole ?? "",
                    Identifier = user?.Identifier ?? "",
                    EmailAddress = user?.Email ?? ""
                };
            }
            else
            {
                _logger.LogWarning("[MidaToService::BuildInsightsPayload] SessionManager or ClinicalManager is null — user context will be empty");
                insightsUser = new InsightsUser();
            }

            // Null patient strings become empty strings and null ClinicalEvents becomes an empty
            // list, so the payload carries no nulls in these fields.
            return new InsightsPayload
            {
                User = insightsUser,
                DateOfBirth = patient.DateOfBirth ?? string.Empty,
                NhsNumber = patient.NHSNumber ?? string.Empty,
                FirstName = patient.FirstName ?? string.Empty,
                LastName = patient.LastName ?? string.Empty,
                Events = patient.ClinicalEvents ?? new List<SnomedCode>(),
                PostCode = patient.PostCode ?? string.Empty,
                RisingRisk = risingRisk
            };
        }

        /// <summary>
        /// Builds a rich InsightsPayload that includes the full clinical record
        /// (problems, examination results, medications) alongside the user and patient context.
        /// </summary>
        public InsightsPayload BuildRichInsightsPayload(Patient patient, bool risingRisk)
        {
            // Builds on the basic mapping. For a null patient it returns that empty payload
            // without the clinical lists.
            var payload = BuildInsightsPayload(patient, risingRisk);
            if (patient == null) return payload;

            // Null clinical lists become empty lists. Patient.Medication feeds Medications as a
            // list of strings, while the other two lists hold SnomedCode items.
            payload.Problems = patient.Problems ?? new List<SnomedCode>();
            payload.ExaminationResults = patient.ExaminationResults ?? new List<SnomedCode>();
            payload.Medications = patient.Medication ?? new List<string>();
            payload.SmsConsent = patient.SmsConsent;

            return payload;
        }
    }
}
